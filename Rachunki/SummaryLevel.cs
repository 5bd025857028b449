/// <summary>
/// Poziom podsumowania w zestawieniu: pozycje szczegółowe albo suma
/// </summary>
public enum SummaryLevel
{
	Detail,
	Total
}
