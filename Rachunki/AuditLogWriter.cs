/*
 * Runs an SQL command and, only if it succeeds, writes a row to the journal table recording the
 * command text, the table, the operation and up to two row ids. For add and duplicate operations,
 * the first row id is replaced by the highest id in the target table, read right after the
 * command. The shorter overloads pass empty strings for the ids they leave out.
 */
using Pelmeto;
using Pelmeto.Utils;

public sealed class AuditLogWriter : MsSqlU
{
    public AuditLogWriter()
    {
    }

    public static bool WriteAuditLog(string polecenie, eTabl tabela, eOperacje operacja, object idWiersza1, object idWiersza2)
    {
        // If the command fails, nothing is journaled and false is returned.
        if (MsSqlU.ExeCom(polecenie))
        {
            // Reading the top id in descending order relies on the newly inserted row having the
            // largest id in that table.
            if (operacja == eOperacje.Dodaj || operacja == eOperacje.Powiel)
            {
                string cmd = "select top 1 " + DbSchema.IdColumn(tabela) + " from "
                + tabela + " order by " + DbSchema.IdColumn(tabela) + " desc";
                idWiersza1 = MsSqlU.ExeComToString(cmd);
            }

            // The journal row stores LicenseInfo.AuditSequence, the two ids, the operation as a
            // byte, the command and the table as an int; the result is whether this insert
            // succeeded.
            return MsSqlU.ExeCom("insert into " + eTabl.Zzzqa_Ama_Dziennik + "( "
                + AppSettings.JournalColumns.DzIdPracownika + ", " + AppSettings.JournalColumns.DzIdWiersza1 + ", " + AppSettings.JournalColumns.DzIdWiersza2 + ", "
                + AppSettings.JournalColumns.DzOperacja + ", " + AppSettings.JournalColumns.DzPolecenie + ", " + AppSettings.JournalColumns.DzTabela + ResourceStrings.GetString(809373130)
                + LicenseInfo.AuditSequence + ", " + ConvertHelper.ToSqlString(idWiersza1) + ", " + ConvertHelper.ToSqlString(idWiersza2) + ", "
                + (byte)operacja + ", " + ConvertHelper.ToSqlString(polecenie) + ", " + (int)tabela + ResourceStrings.GetString(809373292));
        }
        return false;
    }

    public static bool WriteAuditLog(string polecenie, eTabl tabela, eOperacje operacja, object idWiersza1)
    {
        return WriteAuditLog(polecenie, tabela, operacja, idWiersza1, string.Empty);
    }

    public static bool WriteAuditLog(string polecenie, eTabl tabela, eOperacje operacja)
    {
        return WriteAuditLog(polecenie, tabela, operacja, string.Empty, string.Empty);
    }
}
