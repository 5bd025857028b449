using Pelmeto;
using Pelmeto.Utils;

public sealed class AuditLogWriter : MsSqlU
{
    public AuditLogWriter()
    {
    }

    public static bool WriteAuditLog(string polecenie, eTabl tabela, eOperacje operacja, object idWiersza1, object idWiersza2)
    {
        if (MsSqlU.ExeCom(polecenie))
        {
            if (operacja == eOperacje.Dodaj || operacja == eOperacje.Powiel)
            {
                string cmd = "select top 1 " + a.zb(tabela) + " from "
                + tabela + " order by " + a.zb(tabela) + " desc";
                idWiersza1 = MsSqlU.ExeComToString(cmd);
            }

            return MsSqlU.ExeCom("insert into " + eTabl.Zzzqa_Ama_Dziennik + "( "
                + AppSettings.bc.DzIdPracownika + ", " + AppSettings.bc.DzIdWiersza1 + ", " + AppSettings.bc.DzIdWiersza2 + ", "
                + AppSettings.bc.DzOperacja + ", " + AppSettings.bc.DzPolecenie + ", " + AppSettings.bc.DzTabela + ResourceStrings.yb(809373130)
                + LicenseInfo.AuditSequence + ", " + ConvertHelper.s(idWiersza1) + ", " + ConvertHelper.s(idWiersza2) + ", "
                + (byte)operacja + ", " + ConvertHelper.s(polecenie) + ", " + (int)tabela + ResourceStrings.yb(809373292));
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
