/*
 * SQLite routines of module newsql: open and close the data file, make its tables with their first
 * rows, and read, count and tidy records. Values go in as parameters.
 */
using System;
using System.IO;

namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>Opens the data file and returns its name, which closeconnection takes.</summary>
		private string __newsql_createconnection(string var__newsql_file, string var__newsql_password)
		{
			try {
				// A connection from an earlier call loses its entry in htShemotAzamim, so that old
				// object no longer maps to this name once the new one takes it.
				if (htControls["__newsql_connection"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__newsql_connection"]);
				__newsql_connection = new B4PSQL.Connection();htControls["__newsql_connection"] = __newsql_connection;CEnhancedObject.htShemotAzamim[__newsql_connection]="__newsql_connection";
				// Backslashes become the platform's separator before the path enters the SQLite
				// connection string; db\a.sqlite opens db/a.sqlite where the separator is "/".
				__newsql_connection.Open("Data Source=" + var__newsql_file.Replace('\\', Path.DirectorySeparatorChar) + ";Version=3;");
				// The command is made after Open because its constructor takes connection.Value,
				// which only Open sets.
				__newsql_command = new B4PSQL.Command("", __newsql_connection);htControls["__newsql_command"] = __newsql_command;
				__newsql_data = new B4PSQL.DataReader();htControls["__newsql_data"] = __newsql_data;
				// Only the file name is returned, without its folders: db\a.sqlite gives a.sqlite.
				return Path.GetFileName(var__newsql_file.Replace('\\', Path.DirectorySeparatorChar));
			} catch (Exception ex) {ShowError(ex, "_newsql_createconnection");return "";}
		}

		private string __newsql_closeconnection(string var__newsql_name)
		{
			// The shared reader is closed before the connection it reads from.
			try {__newsql_data.Close();__newsql_connection.Close();return "";
			} catch (Exception ex) {ShowError(ex, "_newsql_closeconnection");return "";}
		}

		/// <summary>"|"-separated names and types, as in CREATE TABLE.</summary>
		private string __newsql_createdatatable(string var__newsql_table, string var__newsql_fields, string var__newsql_types)
		{
			try {
				// Names and types pair by position; a types list shorter than the names throws and
				// ends in ShowError.
				string[] names = var__newsql_fields.Split('|');string[] types = var__newsql_types.Split('|');string columns = "";
				for (int i = 0; i < names.Length; i++) {columns += (i > 0 ? ", " : "") + names[i] + " " + types[i];}
				// IF NOT EXISTS leaves an existing table as it is, even when its columns differ
				// from the ones given.
				__newsql_command.CommandText = "CREATE TABLE IF NOT EXISTS " + var__newsql_table + " (" + columns + ")";
				__newsql_command.ExecuteNonQuery();return "";
			} catch (Exception ex) {ShowError(ex, "_newsql_createdatatable");return "";}
		}

		/// <summary>Makes each table the program uses that is missing, with its first rows; "true" when any was made.</summary>
		private string __newsql_createtableifnotexists(string var__newsql_connectionname, string var__newsql_password)
		{
			// made turns "true" when any table below is created; a failure returns "" rather than
			// either value.
			string made = "false";
			try {
				if (__newsql_tableexists("t_KEY") == "false") {made = "true";
					__newsql_createdatatable("t_KEY", "ID|UNums|Flag|Phone|Mail|vipID|Username|Password|Token|Yaoqinma", "Integer PRIMARY KEY|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT");
					__newsql_savedatarecord("t_KEY", "0", "1", "ID|UNums|Flag|Phone|Mail|vipID|Username|Password|Token|Yaoqinma", "0|F|||0||||");}
				if (__newsql_tableexists("t_Choise") == "false") {made = "true";
					__newsql_createdatatable("t_Choise", "ID|Methods|Level|Reference|Flag|TIME", "Integer PRIMARY KEY|TEXT|int|TEXT|TEXT|TEXT");
					__newsql_savedatarecord("t_Choise", "0", "1", "ID|Methods|Level|Reference|Flag|TIME", "BGJG|1|BBB|T|0");}
				if (__newsql_tableexists("T_LuDan") == "false") {made = "true";
					__newsql_createdatatable("T_LuDan", "ID|DaLuBPS|DaYanZaiBPS|XiaoLuBPS|JiaYouLuBPS|DDXJ3|DDXJ2|DDXJ4|DDXJ5|DDXJ6|DDXJ7|WIN|WINS|LOST|LOSTS|TIME", "Integer PRIMARY KEY|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT|TEXT");
					__newsql_savedatarecord("T_LuDan", "0", "1", "ID|DaLuBPS|DaYanZaiBPS|XiaoLuBPS|JiaYouLuBPS|DDXJ3|DDXJ2|DDXJ4|DDXJ5|DDXJ6|DDXJ7|WIN|WINS|LOST|LOSTS|TIME", "0|0|0|0||T|||||0|0|0|0|");}
				if (__newsql_tableexists("t_zhangma") == "false") {made = "true";
					__newsql_createdatatable("t_zhangma", "ID|ZF2long|zhuma2", "Integer PRIMARY KEY|TEXT|TEXT");
					__newsql_savedatarecord("t_zhangma", "0", "1", "ID|ZF2long|zhuma2", "0|false");}
				if (__newsql_tableexists("t_Lastbets") == "false") {made = "true";
					// These four tables are filled by their own ini routines, which run after the
					// CREATE so the table exists to fill.
					__newsql_createdatatable("t_Lastbets", "ID|Lastbet", "Integer PRIMARY KEY|TEXT");__newsql_inilastbets();}
				if (__newsql_tableexists("t_ZHUMA") == "false") {made = "true";
					__newsql_createdatatable("t_ZHUMA", "ID|Hand|Bet|Flag|Wnum|Lnum", "Integer PRIMARY KEY|int|int|TEXT|int|int");__newsql_inizhuma();}
				if (__newsql_tableexists("t_ShenJin") == "false") {made = "true";
					__newsql_createdatatable("t_ShenJin", "ID|Hand|Bet|Flag|Wnum|Lnum", "Integer PRIMARY KEY|int|int|TEXT|int|int");__newsql_inishenjin();}
				if (__newsql_tableexists("t_ShenJin1") == "false") {made = "true";
					__newsql_createdatatable("t_ShenJin1", "ID|Hand|Bet|Flag|Wnum|Lnum", "Integer PRIMARY KEY|int|int|TEXT|int|int");__newsql_inishenjin1();}
				return made;
			} catch (Exception ex) {ShowError(ex, "_newsql_createtableifnotexists");return "";}
		}

		private string __newsql_tableexists(string var__newsql_table)
		{
			// AddParameter skips a name already present, and Command clears its parameters after
			// each run, so every query adds its own again.
			__newsql_command.AddParameter("name");__newsql_command.SetParameter("name", var__newsql_table);
			__newsql_command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=@name";
			__newsql_data.Value = __newsql_command.ExecuteReader();
			// GetValue reads the first row itself when ReadNextRow was not called; COUNT(*) yields
			// one row, "0" for a missing table.
			string count = __newsql_data.GetValue(0);__newsql_data.Close();
			return count == "0" ? "false" : "true";
		}

		/// <summary>The record's fields after ID, joined by "|"; "" when there is none.</summary>
		private string __newsql_readdatarecord(string var__newsql_table, string var__newsql_id)
		{
			string record = "";
			try {
				__newsql_command.AddParameter("ID");__newsql_command.SetParameter("ID", var__newsql_id);
				__newsql_command.CommandText = "SELECT * FROM " + var__newsql_table + " WHERE ID=@ID";
				__newsql_data.Value = __newsql_command.ExecuteReader();
				// ReadNextRow leaves the reader on the row, so GetValue does not advance it; with
				// no match the record stays "".
				if (__newsql_data.ReadNextRow()) {
					// Column 0 is skipped as the ID, which every table here declares first: a row
					// (3, F, NULL, x) gives "F||x".
					for (int i = 1; i < __newsql_data.FieldCount; i++) {record += (i > 1 ? "|" : "") + __newsql_data.GetValue(i);}
				}
				__newsql_data.Close();return record;
			} catch (Exception ex) {ShowError(ex, "_newsql_readdatarecord");return "";}
		}

		private string __newsql_gettablecount(string var__newsql_table)
		{
			try {
				__newsql_command.CommandText = "SELECT COUNT(*) FROM " + var__newsql_table;
				__newsql_data.Value = __newsql_command.ExecuteReader();
				string count = __newsql_data.GetValue(0);__newsql_data.Close();return count;
			} catch (Exception ex) {ShowError(ex, "_newsql_gettablecount");return "0";}
		}

		private string __newsql_getcolumnscount(string var__newsql_table)
		{
			// The result is the length of var__newsql_spnam as __newsql_getsqlparams fills it; the
			// record count that routine returns is dropped.
			try {__newsql_getsqlparams("0", var__newsql_table);return var__newsql_spnam.Length.ToString(cul);
			} catch (Exception ex) {ShowError(ex, "_newsql_getcolumnscount");return "0";}
		}

		/// <summary>Renumbers the IDs from 1 in their order after a delete, then compacts the file.</summary>
		private string __newsql_databasereorganization(string var__newsql_table)
		{
			try {
				// Command attaches this transaction to both UPDATEs, and EndTransaction commits
				// them together.
				__newsql_connection.BeginTransaction();
				// Negating all IDs first puts every old row below zero, out of the positive range
				// the new IDs take.
				__newsql_command.CommandText = "UPDATE " + var__newsql_table + " SET ID=-ID";__newsql_command.ExecuteNonQuery();
				// The new ID counts rows whose negated ID is at least the row's own, that is whose
				// old ID was at most its own: old IDs 2, 5 and 9 count as 1, 2 and 3.
				__newsql_command.CommandText = "UPDATE " + var__newsql_table + " SET ID=(SELECT COUNT(*) FROM " + var__newsql_table + " t WHERE t.ID>=" + var__newsql_table + ".ID)";
				__newsql_command.ExecuteNonQuery();__newsql_connection.EndTransaction();
				// VACUUM runs after the commit, as SQLite refuses it inside a transaction; it
				// rebuilds the file without the space that removed rows left.
				__newsql_command.CommandText = "VACUUM";__newsql_command.ExecuteNonQuery();return "";
			} catch (Exception ex) {ShowError(ex, "_newsql_databasereorganization");return "";}
		}

		private string __newsql_setdatabasepassword(string var__newsql_password)
		{
			// var__newsql_sqlpassword changes only after SetPassword returns, so a failed change
			// keeps the old value.
			try {__newsql_connection.SetPassword(var__newsql_password);var__newsql_sqlpassword = var__newsql_password;return "";
			} catch (Exception ex) {ShowError(ex, "_newsql_setdatabasepassword");return "";}
		}

		/// <summary>Reads the table's column names, types, not-null flags, defaults and keys into the
		/// var__newsql_sp* arrays and returns its record count.</summary>
		private string __newsql_getsqlparams(string var__newsql_n, string var__newsql_table)
		{
			try {
				__newsql_command.CommandText = "PRAGMA table_info(" + var__newsql_table + ")";
				__newsql_data.Value = __newsql_command.ExecuteReader();
				var names = new System.Collections.Generic.List<string[]>();
				while (__newsql_data.ReadNextRow()) {names.Add(new[]{__newsql_data.GetValue(1), __newsql_data.GetValue(2), __newsql_data.GetValue(3), __newsql_data.GetValue(4), __newsql_data.GetValue(5)});}
				__newsql_data.Close();
				// The five arrays are parallel: index i of each describes the same column.
				var__newsql_spnam = names.ConvertAll(c => c[0]).ToArray();var__newsql_sptyp = names.ConvertAll(c => c[1]).ToArray();
				var__newsql_spnull = names.ConvertAll(c => c[2]).ToArray();var__newsql_spdefault = names.ConvertAll(c => c[3]).ToArray();
				var__newsql_sppk = names.ConvertAll(c => c[4]).ToArray();
				// The count is a second query, run once the shared reader has been closed.
				return __newsql_gettablecount(var__newsql_table);
			} catch (Exception ex) {ShowError(ex, "_newsql_getsqlparams");return "0";}
		}
	}
}
