// Stand-in for the ERP automation API ("Sfera"): a session over the program's database; changes land in the Erp* stand-in tables, documents open in a plain window.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sfera
{
	public class ErpSession
	{
		readonly string connectionString;

		public ErpSession(string connectionString)
		{
			this.connectionString = connectionString;
		}

		/// <summary>Connected, operator, company</summary>
		public event Action<bool, string, string> StatusChanged;
		public bool Connected { get; private set; }
		public string Operator { get; private set; }
		public string Company { get; private set; }

		/// <summary>Logs in with the credentials of the connection string; the company is its database</summary>
		public void Connect()
		{
			SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(connectionString);
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				connection.Open();
				Company = connection.Database;
			}
			Operator = csb.IntegratedSecurity ? Environment.UserName : csb.UserID;
			Connected = true;
			StatusChanged?.Invoke(true, Operator, Company);
		}

		public void SetGroup(int itemId, int groupId)
		{
			Execute("DELETE FROM ErpItemGroup WHERE ItemId = @p0", itemId);
			if (groupId > 0)
				Execute("INSERT INTO ErpItemGroup (ItemId, GroupId) VALUES (@p0, @p1)", itemId, groupId);
		}

		public void AddFeature(int itemId, int featureId)
		{
			RemoveFeature(itemId, featureId);
			Execute("INSERT INTO ErpItemFeature (ItemId, FeatureId) VALUES (@p0, @p1)", itemId, featureId);
		}

		public void RemoveFeature(int itemId, int featureId)
		{
			Execute("DELETE FROM ErpItemFeature WHERE ItemId = @p0 AND FeatureId = @p1", itemId, featureId);
		}

		public void SetInternetShop(int itemId, bool enabled)
		{
			Execute("DELETE FROM ErpItemShop WHERE ItemId = @p0", itemId);
			Execute("INSERT INTO ErpItemShop (ItemId, Enabled) VALUES (@p0, @p1)", itemId, enabled);
		}

		public void ProcessTemplate(int templateId)
		{
			Execute("INSERT INTO ErpTemplateRun (TemplateId, Operator, RunAt) VALUES (@p0, @p1, @p2)", templateId, Operator, DateTime.Now);
		}

		public void OpenDocument(string number)
		{
			if (!Connected)
				throw new InvalidOperationException("Not connected");
			using (Form form = new Form())
			{
				form.Text = number;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.Controls.Add(new Label { Text = number, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
				form.ShowDialog();
			}
		}

		void Execute(string sql, params object[] values)
		{
			if (!Connected)
				throw new InvalidOperationException("Not connected");
			using (SqlConnection connection = new SqlConnection(connectionString))
			using (SqlCommand command = new SqlCommand(sql, connection))
			{
				for (int i = 0; i < values.Length; i++)
					command.Parameters.AddWithValue("@p" + i, values[i]);
				connection.Open();
				command.ExecuteNonQuery();
			}
		}
	}
}
