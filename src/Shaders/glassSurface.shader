// Placeholder: only the name and the property that DissolverTags sets; draws nothing of its own.
Shader "PlayDisplay/glassSurface" {
	Properties {
		_Transp ("Transparency", Range(-0.05,1)) = 1
	}
	SubShader {
		Pass { }
	}
}
