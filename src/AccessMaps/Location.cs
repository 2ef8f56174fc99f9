namespace AccessMaps {
	/// <summary>A geographic point in degrees.</summary>
	[System.Serializable]
	public class Location {
		public double Lat;
		public double Lng;

		public Location() {
		}

		public Location(double lat, double lng) {
			Lat = lat;
			Lng = lng;
		}
	}
}
