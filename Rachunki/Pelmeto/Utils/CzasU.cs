using System;
using DevExpress.XtraEditors;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Ustawianie okresów w polach dat
    /// </summary>
    public class CzasU
    {
        /// <summary>Miesiąc bieżący przesunięty o podaną liczbę miesięcy</summary>
        public static void SetOkresMies(DateEdit od, DateEdit doDaty, int przesuniecie)
        {
            DateTime poczatek = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(przesuniecie);
            od.DateTime = poczatek;
            doDaty.DateTime = poczatek.AddMonths(1).AddDays(-1);
        }

        /// <summary>Rok bieżący przesunięty o podaną liczbę lat</summary>
        public static void SetOkresRok(DateEdit od, DateEdit doDaty, int przesuniecie)
        {
            DateTime poczatek = new DateTime(DateTime.Today.Year + przesuniecie, 1, 1);
            od.DateTime = poczatek;
            doDaty.DateTime = poczatek.AddYears(1).AddDays(-1);
        }
    }
}
