/// <summary>
/// Rodzaje wydruków
/// </summary>
public static class ReportDefinitions
{
	/// <summary>Rodzaj etykiety produkcyjnej</summary>
	public enum LabelType
	{
		Item
	}
}
