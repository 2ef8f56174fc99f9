// Placeholder: only the name and the properties that DissolverTags sets; draws nothing of its own.
Shader "PlayDisplay/chamelionSurfaceDissolve" {
	Properties {
		_DissColor ("Dissolve Color", Color) = (1,0.5,0,1)
		_DissolveTex ("Dissolve Texture", 2D) = "white" {}
		_DissolveAmmount ("Dissolve Amount", Range(-0.05,1)) = 1
	}
	SubShader {
		Pass { }
	}
}
