/*
 * Holds the program's shared SQL Server connection in the static Polaczenie field and wraps
 * command execution around it. Polacz(bool) builds a connection from the SaverConfigU settings,
 * swaps it into Polaczenie and moves the StateChange subscription to the new object. It then
 * raises ConnectStateChange once with the resulting state, so listeners learn the outcome even
 * when opening failed. Most ExeCom helpers run a command on a given connection or on Polaczenie,
 * show any error through MsgU, and return false, null, 0 or an empty string; WierszeTabeli lets
 * errors propagate instead. TestWndProcMsg answers a copy-data message by comparing the database
 * name it carries with the current one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Połączenie z serwerem MS SQL i wykonywanie poleceń
    /// </summary>
    public class MsSqlU
    {
        /// <summary>
        /// Starts as an unconfigured connection and is replaced on each Polacz(bool) call, so read
        /// it at use time rather than keeping a reference.
        /// </summary>
        public static SqlConnection Polaczenie = new SqlConnection();
        public static event StateChangeEventHandler ConnectStateChange;

        /// <summary>
        /// Sequential layout matching the Win32 structure sent with WM_COPYDATA: a pointer-sized
        /// value, a byte count, then a pointer to the data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>Łączy z bazą; zwraca połączenie (otwarte, albo zamknięte gdy się nie udało)</summary>
        public static SqlConnection Polacz(string serwer, string baza, bool autentWindows, string login, string haslo, bool pokazBlad = true)
        {
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = serwer;
            csb.InitialCatalog = baza;
            csb.IntegratedSecurity = autentWindows;
            if (!autentWindows)
            {
                csb.UserID = login;
                csb.Password = haslo;
            }
            // A five-second limit keeps the UI from waiting long on an unreachable server.
            csb.ConnectTimeout = 5;
            SqlConnection pol = new SqlConnection(csb.ConnectionString);
            try
            {
                // A failed open is shown only when pokazBlad is true, and the unopened connection
                // is still returned, so callers must check State.
                pol.Open();
            }
            catch (Exception ex)
            {
                if (pokazBlad)
                    MsgU.ErrorStandart(ex.Message);
            }
            return pol;
        }

        /// <summary>Łączy główne połączenie programu z serwerem z ustawień</summary>
        public static bool Polacz(bool pokazBlad)
        {
            SqlConnection pol = Polacz(SaverConfigU.Serwer, SaverConfigU.Baza, SaverConfigU.AutentWindows, SaverConfigU.Login, SaverConfigU.Haslo, pokazBlad);
            // Detaching from the old connection first stops its later state changes from reaching
            // ConnectStateChange.
            Polaczenie.StateChange -= OnStateChange;
            Polaczenie = pol;
            Polaczenie.StateChange += OnStateChange;
            // The open happened before the handler was attached, so this Closed-to-current event
            // is how listeners get the initial state.
            OnStateChange(pol, new StateChangeEventArgs(ConnectionState.Closed, pol.State));
            return pol.State == ConnectionState.Open;
        }

        static void OnStateChange(object sender, StateChangeEventArgs e)
        {
            // Forwards only when a listener is subscribed; the sender is the connection.
            if (ConnectStateChange != null)
                ConnectStateChange(sender, e);
        }

        static SqlCommand Polecenie(string polecenie, SqlConnection pol, params SqlParameter[] parametry)
        {
            // A null pol falls back to whatever Polaczenie holds at call time.
            SqlCommand cmd = new SqlCommand(polecenie, pol ?? Polaczenie);
            cmd.Parameters.AddRange(parametry);
            return cmd;
        }

        public static bool ExeCom(string polecenie)
        {
            try
            {
                // Errors are shown and turned into false.
                Polecenie(polecenie, null).ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
                return false;
            }
        }

        public static DataTable ExeComToDataTable(string polecenie, SqlConnection pol = null, params SqlParameter[] parametry)
        {
            try
            {
                DataTable dt = new DataTable();
                // Fill opens a closed connection for the query and closes it again afterwards.
                new SqlDataAdapter(Polecenie(polecenie, pol, parametry)).Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
                // Null signals an error, while a query with no rows gives an empty table.
                return null;
            }
        }

        /// <summary>Wiersze tabeli o podanej wartości kolumny (wartość jako parametr @id); błąd jako wyjątek</summary>
        public static DataTable WierszeTabeli(object tabela, object kolumna, int id)
        {
            DataTable dt = new DataTable();
            // tabela and kolumna go into the text through ToString, so enum members can be passed,
            // and only id travels as a parameter. E.g. dok__Dokument, dok_Id and 5 give SELECT *
            // FROM dok__Dokument WHERE dok_Id = @id.
            using (SqlCommand cmd = Polecenie("SELECT * FROM " + tabela + " WHERE " + kolumna + " = @id", null, new SqlParameter("@id", id)))
                new SqlDataAdapter(cmd).Fill(dt);
            return dt;
        }

        /// <summary>Pierwszy wiersz wyniku albo null, gdy brak wierszy lub błąd</summary>
        public static DataRow ExeComToDataRow(string polecenie)
        {
            DataTable dt = ExeComToDataTable(polecenie);
            // A failed query and an empty result both return null.
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        public static int ExeComToInt(string polecenie, SqlConnection pol = null)
        {
            try
            {
                object wynik = Polecenie(polecenie, pol).ExecuteScalar();
                // No row and SQL NULL both give 0. Convert.ToInt32 rounds halves to even, e.g.
                // decimal 2.5 gives 2, and a non-numeric value throws into the catch.
                return wynik == null || wynik == DBNull.Value ? 0 : Convert.ToInt32(wynik);
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
                return 0;
            }
        }

        public static string ExeComToString(string polecenie)
        {
            try
            {
                object wynik = Polecenie(polecenie, null).ExecuteScalar();
                // No row gives an empty string, and SQL NULL does too, because DBNull.ToString is
                // empty.
                return wynik == null ? string.Empty : wynik.ToString();
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>Wynik polecenia w siatce; wartości podane przez użytkownika jako parametry</summary>
        public static bool ExeComToGrid(string polecenie, GridPodstawowy grid, bool pokazCzekaj, params SqlParameter[] parametry)
        {
            // The shared connection is read here, at call time.
            return ExeComToGrid(polecenie, grid, Polaczenie, pokazCzekaj, parametry);
        }

        public static bool ExeComToGrid(string polecenie, GridPodstawowy grid, SqlConnection pol, bool pokazCzekaj, params SqlParameter[] parametry)
        {
            // The cursor is saved first so the finally block restores it on every exit, including
            // the early false return.
            Cursor kursor = Cursor.Current;
            if (pokazCzekaj)
                Cursor.Current = Cursors.WaitCursor;
            try
            {
                DataTable dt = ExeComToDataTable(polecenie, pol, parametry);
                if (dt == null)
                    return false;
                // Detaching the source and clearing columns first lets the view build columns for
                // the new table, so a query with other columns does not keep the old ones. On
                // error the grid keeps its previous data.
                grid.DataSource = null;
                (grid.MainView as GridView).Columns.Clear();
                grid.DataSource = dt;
                return true;
            }
            finally
            {
                Cursor.Current = kursor;
            }
        }

        /// <summary>Kolumna z polem wyboru (zaznaczanie wierszy)</summary>
        public static void UstawColCheck(GridColumn kolumna)
        {
            // Puts a check box editor on the column and turns on editing, so a click toggles the
            // value in place.
            kolumna.ColumnEdit = new RepositoryItemCheckEdit();
            kolumna.OptionsColumn.AllowEdit = true;
        }

        /// <summary>
        /// Odpowiedź na WM_COPYDATA drugiej instancji: 1 gdy przesłana nazwa bazy jest bazą tej instancji
        /// </summary>
        public static IntPtr TestWndProcMsg(IntPtr lParam)
        {
            // lParam must point to a COPYDATASTRUCT. cbData counts bytes, so halving it gives
            // UTF-16 characters, e.g. 12 bytes gives 6 characters.
            COPYDATASTRUCT cds = (COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(COPYDATASTRUCT));
            string baza = Marshal.PtrToStringUni(cds.lpData, cds.cbData / 2);
            // Case-insensitive match returns 1 and anything else 0; that value is what the sender
            // receives as the message result.
            return string.Equals(baza, Polaczenie.Database, StringComparison.OrdinalIgnoreCase) ? (IntPtr)1 : IntPtr.Zero;
        }
    }
}
