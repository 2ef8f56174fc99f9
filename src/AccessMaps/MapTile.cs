namespace AccessMaps {
	/// <summary>One tile of one map layer; equal values make the same dictionary key.</summary>
	public struct MapTile : System.IEquatable<MapTile> {
		public MapProviderType Type;
		public int Zoom;
		public int X;
		public int Y;

		public MapTile(MapProviderType type, int zoom, int x, int y) {
			Type = type;
			Zoom = zoom;
			X = x;
			Y = y;
		}

		public bool Equals(MapTile other) {
			return Type == other.Type && Zoom == other.Zoom && X == other.X && Y == other.Y;
		}

		public override bool Equals(object obj) {
			return obj is MapTile && Equals((MapTile)obj);
		}

		public override int GetHashCode() {
			return (((int)Type * 31 + Zoom) * 1000003 + X) * 1000003 + Y;
		}
	}
}
