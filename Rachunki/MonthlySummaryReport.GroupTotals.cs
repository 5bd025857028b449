public sealed partial class MonthlySummaryReport
{
	private sealed partial class GroupTotals
	{
		/// <summary>Zeruje podsumowanie przed następną grupą</summary>
		public void Reset()
		{
			StoreIds.Clear();
			// The chained assignment zeroes all six counters in one statement, so no total carries
			// into the next group.
			StoreCount = StoreMargin = StoreAmount = TotalMargin = TotalAmount = TotalCost = 0;
		}
	}
}
