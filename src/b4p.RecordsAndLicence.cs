/*
 * Stores, reads and deletes database rows through one shared connection, command and reader, and
 * keeps a licence counter in one byte of a data file. __newsql_savedatarecord builds an INSERT or
 * UPDATE from pipe-separated field and value strings and binds each value as a named parameter.
 * The seed routines fill the bet tables by calling it once per row. The key and zhangma routines
 * read or write fixed rows. __ini_checklic records the file byte in var__ini_ininum, which
 * __ini_rechecklic later compares against, and __ini_ini_rnd fills var__ini_num with digits that
 * __ini_ini_check reads back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// Mode "0" inserts and any other mode updates the row whose ID equals var__newsql_id.
        /// Fields name every column with ID first, and contents hold the values for the columns
        /// after ID, in the same order. The split arrays go into the shared var__newsql_values and
        /// var__newsql_content fields, and parameters pile up on the shared __newsql_command. It
        /// always returns "".
        /// </summary>
        private string __newsql_savedatarecord(string var__newsql_datatable, 
            string var__newsql_mode, string var__newsql_id, 
            string var__newsql_fields, string var__newsql_contents) { 
    string index = "";string columns = "";string insertField = "";string values = "";string paramField =
        "";string setField = ""; string setParam = "";string sql = "";string addName = "";string setName = "";string setValue = "";
           // step stays 0 until the locals are restored. An exception before that goes straight to
           // ShowError, and any later one takes the recovery path through the recursive call in
           // the catch block.
           int step = 0; try {
            // A non-zero err_newsql_savedatarecord means the catch block set it before calling
            // this method again. The locals come back from localVars in the order the catch block
            // stored them.
            if (err_newsql_savedatarecord > 0) { setValue = (string)localVars[10]; setName = (string)localVars[9];
                     addName = (string)localVars[8];sql = (string)localVars[7]; 
                    setParam = (string)localVars[6]; setField = (string)localVars[5];paramField = (string)localVars[4];
                values = (string)localVars[3];insertField = (string)localVars[2]; columns = (string)localVars[1];
                    // Recovery path: the flag is cleared first so that the nested saves below run
                    // the normal path. The connection is then reopened, t_Choise is created, and
                    // one t_Choise row and t_KEY row 1 are written again from the main fields.
                    index = (string)localVars[0];if (err_newsql_savedatarecord == 1) {
                err_newsql_savedatarecord = 0;
                __newsql_closeconnection("garviren8");
                __newsql_createconnection(var__newsql_sqldatabasefile, 
                    var__newsql_sqlpassword);__newsql_createdatatable("t_Choise", 
                        "ID|Methods|Level|Reference|Flag|TIME", 
                        "Integer PRIMARY KEY|TEXT|int|TEXT|TEXT|TEXT");
                // The t_KEY call uses mode "1", so it updates row 1 with Flag, vipID, Username,
                // Password and Token taken from var__main_flag, var__main_vip, var__main_name,
                // var__main_pwd and var__main_usertoken.
                __newsql_savedatarecord("t_Choise", "0", "1", "ID|Methods|" +
                        "Level|Reference|Flag|TIME", "BGJG|1|BBB|T|0");__newsql_savedatarecord
                        ("t_KEY", "1", "1", "ID|Flag|vipID|Username|Password|Token",
                         var__main_flag + "|" + var__main_vip.ToString(cul) + "|" + 
                        var__main_name + "|" + var__main_pwd + "|" + var__main_usertoken);
                // After recovery the caller gets "" just as on success, and the original row is
                // not written again.
                return "";}
            }step = 1;
            // Both arrays live in class fields, so any later call, including the nested recovery
            // saves, overwrites them.
            var__newsql_content = var__newsql_contents.Split("|".ToCharArray());
               var__newsql_values = var__newsql_fields.Split("|".ToCharArray());
            // index is a numeric string that is parsed back to a double on each pass. The loop
            // runs from 0 to the last field index, inclusive.
            index = "0";
            for (double last = var__newsql_values.GetLength(0) - 
                1d, current = (index == "" ? 0d : double.Parse(index, cul)); 
                current <= last; current =
                double.Parse(index, cul) + 1d,index = current.ToString(cul)) {
                // Insert mode builds ",col1,col2,..." with a leading comma that Remove(0, 1)
                // strips later. Update mode builds "col=@col, " pairs, and the trailing ", " is
                // cut off with Remove(Length - 2, 2).
                if (LCompareEqual(var__newsql_mode, "0")) {columns = columns + "," + 
                        (insertField = var__newsql_values[(int)(index == "" ? 0d :
                        double.Parse(index, cul))]);
                    // The ID column always gets the literal null in insert mode, so var__newsql_id
                    // is not used and the database assigns the key. Example: fields "ID|Hand|Bet"
                    // and contents "5|7" give INSERT INTO t (ID,Hand,Bet) VALUES
                    // (null,@Hand,@Bet).
                    if (LCompareEqual(index, "0")) {values = "null";} 
                    else { values = values + ",@" + (paramField = var__newsql_values[(int)
                       (index == "" ? 0d : double.Parse(index, cul))]); }
                } else { columns = columns + (setField = var__newsql_values[(int)(index == "" ? 
     0d : double.Parse(index, cul))]) + "=@" + (setParam = var__newsql_values
    [(int)(index == "" ? 0d : double.Parse(index, cul))]) + ", ";}
            }if (LCompareEqual(var__newsql_mode, "0")) {sql = "INSERT INTO " + 
                 var__newsql_datatable + " (" + columns.Remove(0, 1) + 
     ") VALUES (" + values + ")";} else {sql = "UPDATE " + var__newsql_datatable + 
         " SET " + columns.Remove((int)(columns.Length - 2d), 2) + " WHERE ID=@ID";
                // The UPDATE text also contains ID=@ID from the field loop, and this parameter
                // supplies its value from var__newsql_id.
                __newsql_command.AddParameter("ID");
                   __newsql_command.SetParameter("ID", var__newsql_id);
            }__newsql_connection.BeginTransaction();
               // Content entry i is bound to field i + 1, because contents leave out ID. With
               // fields "ID|Hand|Bet" and contents "5|7", Hand=5 and Bet=7. If contents hold as
               // many entries as fields or more, the field lookup runs past the end and throws,
               // which leads into the recovery path.
               index = "0";
            for (double last = var__newsql_content.GetLength(0) - 
                  1d, current = (index == "" ? 0d : double.Parse(index, cul)); 
                     current <= last; current = double.Parse(index, cul) + 
                  1d, index = current.ToString(cul)) {__newsql_command.
                     AddParameter((addName = var__newsql_values[(int)
            (((index == "" ? 0d : double.Parse(index, cul)) + 1d))]) != null ? addName : "");
                __newsql_command.SetParameter((setName = var__newsql_values
           [(int)((index == "" ? 0d : double.Parse(index, cul)) + 1d)
           ]) != null ? setName : "", (setValue = var__newsql_content[(int)(index == "" ? 
                     0d : double.Parse(index, cul))]) != null ? setValue : "");
            }__newsql_command.CommandText = sql;
            // The statement runs inside the transaction opened before the parameter loop.
            // EndTransaction is reached only when the execute succeeds.
            __newsql_command.ExecuteNonQuery();
            __newsql_connection.EndTransaction();
            // Only failures after step = 1 are retried. The eleven locals are saved in a fixed
            // order that the restore block reads back by position.
            return "";} catch (Exception ex) {if (step > 0) {lastError = ex;
            err_newsql_savedatarecord = step;localVars = new object[] { index, columns, insertField, values, paramField, setField, setParam, sql,
                     addName, setName, setValue };return __newsql_savedatarecord(
                    var__newsql_datatable, var__newsql_mode, var__newsql_id,
                  var__newsql_fields, var__newsql_contents);}ShowError(ex,
                    "_newsql_savedatarecord");
                   return "";}
        }
        /// <summary>
        /// Deletes the row with the given ID inside a transaction. When var__newsql_reorganisation
        /// equals "true", it then calls __newsql_databasereorganization, but only if
        /// __newsql_gettablecount still reports more than zero rows. Errors go to ShowError and the
        /// method returns "".
        /// </summary>
        private string __newsql_deletedatarecord(string var__newsql_datatable, 
            string var__newsql_id, string var__newsql_reorganisation) {
            try {__newsql_connection.BeginTransaction();__newsql_command.AddParameter
              ("ID");__newsql_command.SetParameter("ID", var__newsql_id);
                 __newsql_command.CommandText = "DELETE FROM " + 
                  var__newsql_datatable + " WHERE ID=@ID";
                 __newsql_command.ExecuteNonQuery();
                 __newsql_connection.EndTransaction();
            // The count is parsed as a number, so a non-numeric count throws and is reported by
            // ShowError after the delete has already been committed.
            if (LCompareEqual(var__newsql_reorganisation, "true") && 
                   double.Parse(__newsql_gettablecount(var__newsql_datatable), cul) > 0d) {
                    __newsql_databasereorganization(var__newsql_datatable);
                }
                return "";
            } catch (Exception ex) {ShowError(ex, "_newsql_deletedatarecord");
                return "";
            }
        }
        /// <summary>
        /// Overwrites t_KEY row 1 with fixed UNums, Flag, Password and Token values, closes the
        /// shared reader, commits, and then shuts down the program.
        /// </summary>
        private string __newsql_lockapp() {
            try {__newsql_connection.BeginTransaction();
                __newsql_command.CommandText = "UPDATE t_KEY SET UNums='3',Flag='F',Password='987654321',Token='garviren8winjia' WHERE ID=1";
                __newsql_command.ExecuteNonQuery();__newsql_data.Close();
                 __newsql_connection.EndTransaction();
            // mainForm is closed when it exists, and CloseProgram is used otherwise.
            if (mainForm != null) {mainForm.Close();} else {CloseProgram();}
                 return "";
            } catch (Exception ex) {ShowError(ex, "_newsql_lockapp");
                return "";
            }
        }
        /// <summary>
        /// Inserts one t_Lastbets row for each id from 1 to 100 inclusive, 100 rows in all, each
        /// with Lastbet = 0.
        /// </summary>
        private string __newsql_inilastbets() { string id = "";
            try {id = "1";for (double last = 100d,
                  current = (id == "" ? 0d : double.Parse(id, cul));
                    current <= last; current = double.Parse
                   (id, cul) + 1d, id = current.ToString(cul)) {
                    // Mode "0" ignores the id argument, so the row keys come from the database and
                    // not from the loop counter.
                    __newsql_savedatarecord("t_Lastbets", "0", id,
                            "ID|Lastbet", "0");} return "";
            } catch (Exception ex) {ShowError(ex, "_newsql_inilastbets");
                return "";
            }
        }
        /// <summary>
        /// Seeds t_ZHUMA with 24 rows. Each contents string fills Hand, Bet, Flag, Wnum and Lnum,
        /// so the leading number is Hand and the second is Bet. Hand 1 to 24 maps to Bet values
        /// rising from 1 to 816; for example, Hand 10 gets Bet 16. __newsql_readbet later looks
        /// these rows up by Hand. Repeated calls insert duplicate Hand rows, because ID is
        /// generated.
        /// </summary>
        private string __newsql_inizhuma() {
            try {
                __newsql_savedatarecord("t_ZHUMA", "0", "1", "ID|Hand|Bet|Flag|" +
                    "Wnum|Lnum", "1|1|T|0|0");__newsql_savedatarecord("t_ZHUMA", 
                      "0", "2", "ID|Hand|Bet|Flag|Wnum|Lnum", "2|2|T|0|0");
                __newsql_savedatarecord("t_ZHUMA", "0", "3", "ID|Hand|Bet|" +
                    "Flag|Wnum|Lnum", "3|2|T|0|0");__newsql_savedatarecord
                   ("t_ZHUMA", "0", "4", "ID|Hand|Bet|Flag|Wnum|Lnum", "4|3|T|0|0");
                __newsql_savedatarecord("t_ZHUMA", "0", "5", "ID|Hand|Bet|" +
                    "Flag|Wnum|Lnum", "5|4|T|0|0");__newsql_savedatarecord
                   ("t_ZHUMA", "0", "6", "ID|Hand|Bet|Flag|Wnum|Lnum", 
                       "6|5|T|0|0");__newsql_savedatarecord("t_ZHUMA", "0", 
                      "7", "ID|Hand|Bet|Flag|Wnum|Lnum", "7|7|T|0|0");
                __newsql_savedatarecord("t_ZHUMA", "0", "8", "ID|Hand|Bet|" +
                    "Flag|Wnum|Lnum", "8|9|T|0|0");__newsql_savedatarecord
                    ("t_ZHUMA", "0", "9", "ID|Hand|Bet|Flag|Wnum|Lnum", "9|12|T|0|0");
                __newsql_savedatarecord("t_ZHUMA", "0", "10", "ID|Hand|" +
                    "Bet|Flag|Wnum|Lnum", "10|16|T|0|0");__newsql_savedatarecord
                 ("t_ZHUMA", "0", "11", "ID|Hand|Bet|Flag|Wnum|Lnum",
                     "11|21|T|0|0");__newsql_savedatarecord("t_ZHUMA", 
                     "0", "12", "ID|Hand|Bet|Flag|Wnum|Lnum", 
                 "12|28|T|0|0");__newsql_savedatarecord("t_ZHUMA", "0", 
                       "13", "ID|Hand|Bet|Flag|Wnum|Lnum", 
            "13|37|T|0|0");__newsql_savedatarecord("t_ZHUMA", "0", "14", 
                "ID|Hand|Bet|Flag|Wnum|Lnum", "14|49|T|0|0");
                __newsql_savedatarecord("t_ZHUMA", "0", "15", "ID|Hand|" +
                    "Bet|Flag|Wnum|Lnum", "15|65|T|0|0");__newsql_savedatarecord
            ("t_ZHUMA", "0", "16", "ID|Hand|Bet|Flag|Wnum|Lnum", 
                "16|86|T|0|0");__newsql_savedatarecord("t_ZHUMA", "0", "17", 
                "ID|Hand|Bet|Flag|Wnum|Lnum", "17|114|T|0|0");
                __newsql_savedatarecord("t_ZHUMA", "0", "18", "ID|Hand|Bet|" +
                    "Flag|Wnum|Lnum", "18|151|T|0|0");__newsql_savedatarecord
                ("t_ZHUMA", "0", "19", "ID|Hand|Bet|Flag|Wnum|Lnum", "19|200|T|0|0");
                __newsql_savedatarecord("t_ZHUMA", "0", "20", "ID|Hand|" +
                    "Bet|Flag|Wnum|Lnum", "20|265|T|0|0");__newsql_savedatarecord
            ("t_ZHUMA", "0", "21", "ID|Hand|Bet|Flag|Wnum|Lnum", 
                "21|351|T|0|0");__newsql_savedatarecord("t_ZHUMA", "0", "22", 
                "ID|Hand|Bet|Flag|Wnum|Lnum", "22|465|T|0|0");
                __newsql_savedatarecord("t_ZHUMA", "0", "23", "ID|Hand|Bet|" +
                    "Flag|Wnum|Lnum", "23|616|T|0|0");__newsql_savedatarecord
                    ("t_ZHUMA", "0", "24", "ID|Hand|Bet|Flag|Wnum|Lnum", 
                    "24|816|T|0|0");return "";
            } catch (Exception ex) {ShowError(ex, "_newsql_inizhuma");
                return "";
            }
        }
        /// <summary>
        /// Seeds t_ShenJin with 22 rows in the same Hand|Bet|Flag|Wnum|Lnum layout, Hand 1 to 22,
        /// with Bet rising from 1 to 20. For example, Hand 9 gets Bet 3.
        /// </summary>
        private string __newsql_inishenjin() {
            try {__newsql_savedatarecord("t_ShenJin", "0", "1", 
                "ID|Hand|Bet|Flag|Wnum|Lnum", "1|1|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "2", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "2|1|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "3", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "3|1|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "4", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "4|1|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "5", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "5|2|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "6", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "6|2|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "7", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "7|2|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "8", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "8|2|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "9", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "9|3|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "10", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "10|3|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "11", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "11|4|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "12", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "12|4|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "13", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "13|5|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "14", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "14|6|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "15", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "15|7|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "16", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "16|8|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "17", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "17|9|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "18", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "18|10|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "19", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "19|11|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "20", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "20|13|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "21", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "21|16|T|0|0");
                __newsql_savedatarecord("t_ShenJin", "0", "22", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "22|20|T|0|0");return "";
            } catch (Exception ex) {ShowError(ex, "_newsql_inishenjin");
                return "";}
        }
        /// <summary>
        /// Seeds t_ShenJin1 with 13 rows in the same layout, Hand 1 to 13, with Bet rising from 1
        /// to 30. For example, Hand 10 gets Bet 12.
        /// </summary>
        private string __newsql_inishenjin1() {
            try {__newsql_savedatarecord("t_ShenJin1", "0", "1", 
                "ID|Hand|Bet|Flag|Wnum|Lnum", "1|1|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "2", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "2|1|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "3", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "3|1|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "4", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "4|2|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "5", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "5|2|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "6", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "6|3|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "7", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "7|4|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "8", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "8|6|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "9",
                     "ID|Hand|Bet|Flag|Wnum|Lnum", "9|8|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "10",
                     "ID|Hand|Bet|Flag|Wnum|Lnum", "10|12|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "11",
                     "ID|Hand|Bet|Flag|Wnum|Lnum", "11|16|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "12", 
                    "ID|Hand|Bet|Flag|Wnum|Lnum", "12|22|T|0|0");
                __newsql_savedatarecord("t_ShenJin1", "0", "13", 
            "ID|Hand|Bet|Flag|Wnum|Lnum", "13|30|T|0|0");return "";
            } catch (Exception ex) {ShowError(ex, "_newsql_inishenjin1");
                return "";}
        }
        /// <summary>
        /// Updates the two columns of t_zhangma row 1 through named parameters inside a
        /// transaction. Null arguments are stored as empty strings.
        /// </summary>
        private string __newsql_sqlwritezhangma(string var__newsql_zf2long, 
            string var__newsql_zhuma2) {
            try {__newsql_connection.BeginTransaction();
                __newsql_command.AddParameter("ZF2long");
                __newsql_command.SetParameter("ZF2long", var__newsql_zf2long != null ? var__newsql_zf2long : "");
                __newsql_command.AddParameter("zhuma2");
                __newsql_command.SetParameter("zhuma2", var__newsql_zhuma2 != null ? var__newsql_zhuma2 : "");
                __newsql_command.
            CommandText = "UPDATE t_zhangma SET ZF2long=@ZF2long, zhuma2=@zhuma2 WHERE ID=1";
                 __newsql_command.ExecuteNonQuery();
                 __newsql_connection.EndTransaction();
            return "";
            } catch (Exception ex) {ShowError(ex, 
                    "_newsql_sqlwritezhangma");
                return "";
            }
        }
        /// <summary>
        /// The argument is placed directly into the SELECT as the column list, so it must name a
        /// column of t_zhangma. With no WHERE clause, the value comes from whichever row the reader
        /// returns first.
        /// </summary>
        private string __newsql_sqlreadzhangma(string var__newsql_str) {
            string result = "";
            try {result = "";
                __newsql_connection.BeginTransaction();
                __newsql_command.CommandText = "SELECT " + 
                    var__newsql_str + " FROM t_zhangma";
                __newsql_data.Value = __newsql_command.ExecuteReader();
                // An empty table leaves result as "".
                if (__newsql_data.ReadNextRow()) {result = __newsql_data.GetValue(0);}
                __newsql_data.Close();__newsql_connection.EndTransaction();
                return result;
            } catch (Exception ex) {ShowError(ex, 
                    "_newsql_sqlreadzhangma");return "";
            }
        }
        /// <summary>
        /// Reads t_KEY row 1 as one pipe-separated record and copies selected positions into the
        /// main fields. The record needs at least nine entries. Otherwise the lookup throws after
        /// some fields have already been assigned, and ShowError reports it.
        /// </summary>
        private string __newsql_sqlreadkey() {
            string record = ""; string flag = ""; string vip = ""; string name = ""; string pwd = ""; string token = ""; string code = "";
            try {
                record = __newsql_readdatarecord("t_KEY", "1");
                // Positions 1, 4, 5, 6, 7 and 8 are flag, vip, name, password, token and
                // var__main_yaoqinma. The other positions are not read.
                var__newsql_values = record.Split("|".ToCharArray());
                var__main_flag = (flag = var__newsql_values[1]) != null ? flag : "";
                // An empty vip entry is treated as "0". Any other non-numeric text throws.
                var__main_vip = ((vip = var__newsql_values[4]) == null ? 0d : double.Parse(vip == "" ? "0" : vip, cul));
                var__main_name = (name = var__newsql_values[5]) != null ? name : "";
                var__main_pwd = (pwd = var__newsql_values[6]) != null ? pwd : "";
                var__main_usertoken = (token = var__newsql_values[7]) != null ? token : "";
                var__main_yaoqinma = (code = var__newsql_values[8]) != null ? code : "";
                return "";
            } catch (Exception ex) {ShowError(ex, "_newsql_sqlreadkey");
                return "";
            }
        }
        /// <summary>
        /// Returns the Bet value of the row whose Hand matches. It returns "0" when no row matches,
        /// and "" when __newsql_getsqlparams("7", ...) reports zero, an empty value or a negative
        /// number.
        /// </summary>
        private string __newsql_readbet(string var__newsql_datatable, string var__newsql_hand) {
            string bet = "";
            string count = "";
            try {bet = "";
                // The returned count is parsed as a double, and the query runs only when that
                // value is above zero.
                count = __newsql_getsqlparams("7", var__newsql_datatable);
                if ((count == "" ? 0d : double.Parse(count, cul)) > 0d) {__newsql_connection.BeginTransaction();
                    __newsql_command.AddParameter("Hand");
                    __newsql_command.SetParameter("Hand", var__newsql_hand);
                    __newsql_command.CommandText = "SELECT Bet FROM " + 
                        var__newsql_datatable + " WHERE Hand=@Hand";
                    __newsql_data.Value = __newsql_command.ExecuteReader();
                    // A missing Hand yields "0" rather than "", so callers can tell an absent row
                    // from the skipped query.
                    if (__newsql_data.ReadNextRow()) {bet = __newsql_data.GetValue(0);} 
          else { bet = "0"; }
                    __newsql_data.Close();__newsql_connection.EndTransaction();
                }return bet;
            } catch (Exception ex) {ShowError(ex, "_newsql_readbet");
                return "";
            }
        }
        /// <summary>
        /// Builds a code from the prefix "666" followed by fourteen values from rnd.Next(0, 9), one
        /// per index 0 to 13. Each value is stored in var__ini_num[index] as well as appended, so
        /// __ini_ini_check can read the same digits back from the code's positions 3 to 16.
        /// </summary>
        private string __ini_ini_rnd() { string code = ""; string index = "";
            try { code = "666";index = "0";for (double last = 13d, 
                  current = (index == "" ? 0d : double.Parse(index, cul));
                   current <= last; current = double.Parse(index, cul) + 
                  1d, index = current.ToString(cul)) {var__ini_num
                 [(int)(index == "" ? 0d : double.Parse(index, cul))] = 
                     (byte)(double)rnd.Next(0, 9);code = code +
                    var__ini_num[(int)(index == "" ? 0d : double.Parse
                  (index, cul))].ToString(cul);}return code;
            } catch (Exception ex) {ShowError(ex, "_ini_ini_rnd");
                return "";
            }
        }
        /// <summary>
        /// Compares a sum of products taken from digits of var__ini_danhao with one taken from
        /// digits of var__ini_mahao, and sets var__ini_checkflag to "quanonex" on a match. A mahao
        /// of 15 characters or fewer sets "jiawin". A mismatch leaves the flag as it was, and the
        /// method returns the flag.
        /// </summary>
        private string __ini_ini_check(string var__ini_danhao, 
            string var__ini_mahao) {
            try {
                // Every SubString position below, up to 16 in danhao and 14 in mahao, needs the
                // string to be that long. Non-digit characters at those positions throw and are
                // reported by ShowError.
                if (var__ini_mahao.Length > 15d) {
                    double.Parse(Other.SubString(var__ini_danhao, 0, 3), cul);
                    var__ini_cnum[0] = (byte)double.Parse(Other.SubString(var__ini_mahao,
                           1, 1), cul);
                    var__ini_cnum[1] = (byte)double.Parse(Other.SubString(var__ini_mahao,
                           5, 1), cul);
                    var__ini_cnum[2] = (byte)double.Parse(Other.SubString(var__ini_mahao,
                           10, 1), cul);
                    var__ini_cnum[3] = (byte)double.Parse(Other.SubString(var__ini_mahao,
                           14, 1), cul);
                    // Danhao positions 3, 8, 15 and 16 are the places where __ini_ini_rnd wrote
                    // var__ini_num[0], [5], [12] and [13] after its three-character prefix.
                    var__ini_num[0] = (byte)double.Parse(Other.SubString(var__ini_danhao,
                           3, 1), cul);
                    var__ini_num[5] = (byte)double.Parse(Other.SubString(var__ini_danhao,
                           8, 1), cul);
                    var__ini_num[12] = (byte)double.Parse(Other.SubString(var__ini_danhao,
                           15, 1), cul);
                    var__ini_num[13] = (byte)double.Parse(Other.SubString(var__ini_danhao,
                           16, 1), cul);
                    // Example: num 2, 3, 4 and 1 give 2*3 + 4*1 = 10, and cnum digits 1, 2, 2 and
                    // 4 give 2*4 + 1*2 = 10. Single digits keep both sums at 162 or less, so the
                    // byte casts never wrap.
                    var__ini_addnum = (byte)(var__ini_num[0] * var__ini_num[5] + 
                   var__ini_num[12] * var__ini_num[13]);var__ini_caddnum = 
                      (byte)(var__ini_cnum[1] * var__ini_cnum[3] + var__ini_cnum[0] * 
                   var__ini_cnum[2]);
                    // Both sums are compared as strings; equal values give identical text.
                    if (CompareEqual(var__ini_addnum.ToString(cul), var__ini_caddnum.ToString(cul))) {var__ini_checkflag = "quanonex";}
                } else { var__ini_checkflag = "jiawin"; }return var__ini_checkflag;
            } catch (Exception ex) {ShowError(ex, "_ini_ini_check");
                return ""; }
        }
        /// <summary>
        /// Opens Data.quanonex in b4pdir, creating it if needed, and adds 1 to the byte at offset
        /// 10. The stream is then closed and its htStreams entry removed, so the next licence
        /// routine can register the "_ini_c1" key again.
        /// </summary>
        private string __ini_droplic() { string counter = ""; try {
                htStreams.Add("_ini_c1", new CStreamRandom(
                Path.Combine(b4pdir, "Data.quanonex"), FileMode.OpenOrCreate, FileAccess.ReadWrite));
                 // Offset 10 holds the counter that all three licence routines read and write.
                 counter = Other.GetByte((
                FileStream)htStreams["_ini_c1"], 10L).ToString(cul);
                counter = ((counter == "" ? 0d : double.Parse(counter, cul)) + 
                        1d).ToString(cul);
                ((FileStream)htStreams["_ini_c1"]).Seek(10L,
                        SeekOrigin.Begin);
                ((FileStream)htStreams["_ini_c1"]).WriteByte(
                (byte)(counter == "" ? 0d : double.Parse(counter, cul)));
                // Closing releases the file handle before GC.Collect runs. This step is skipped
                // when an exception escapes earlier.
                if (htStreams.Contains("_ini_c1")) { ((
               IStream)htStreams["_ini_c1"]).
                  Close();htStreams.Remove("_ini_c1");
                GC.Collect();} return "";} catch (Exception ex)
                {ShowError(ex, "_ini_droplic"); return "";}
        }
        /// <summary>
        /// Reads the counter byte at offset 10 and, if it is below the var__ini_ininum value stored
        /// by __ini_checklic, writes back the counter plus 200. Example: ininum 8 and counter 3
        /// give 203, which is above 128, so a later __ini_checklic takes the "jiawin" branch.
        /// </summary>
        private string __ini_rechecklic() { string counter = ""; try {
            htStreams.Add("_ini_c1", new CStreamRandom(
            Path.Combine(b4pdir, "Data.quanonex"), FileMode.OpenOrCreate,
            FileAccess.ReadWrite));counter = Other.GetByte((FileStream)htStreams["_ini_c1"],
                 10L).ToString(cul);if ((counter == "" ? 0d : double.Parse(counter, 
                       cul)) < var__ini_ininum) { counter = ((counter == "" ? 
                           0d : double.Parse(counter, cul)) + 200d).ToString(cul);
                    ((FileStream)htStreams["_ini_c1"]).Seek(10L, SeekOrigin.Begin);
                    ((FileStream)htStreams["_ini_c1"]).WriteByte((byte)(counter == "" ? 
                       0d : double.Parse(counter, cul)));}
            if (htStreams.Contains("_ini_c1")) { ((
                  IStream)htStreams["_ini_c1"]).Close();htStreams.Remove("_ini_c1"); 
               GC.Collect();}return "";} catch (Exception ex) { 
                    ShowError(ex, "_ini_rechecklic");return "";}
        }
        /// <summary>
        /// When Data.quanonex exists, it reads the counter byte at offset 10 and records it in
        /// var__ini_ininum. A counter above 128 sets "jiawin" without writing. Otherwise the
        /// counter is incremented, written back and "quanonex" is set; for example, 7 becomes 8 and
        /// ininum stays 7. A missing file sets "jiawin". The method itself always returns "".
        /// </summary>
        private string __ini_checklic() {
            // File.Exists is turned into lower-case text and compared with "true", which has the
            // same effect as testing the boolean.
            string counter = "";try {if (File.Exists(Path.Combine(b4pdir,  "Data.quanonex")).ToString(cul).ToLower(cul) == "true") {
                    htStreams.Add("_ini_c1", new CStreamRandom(
                        Path.Combine(b4pdir, "Data.quanonex"),
                FileMode.OpenOrCreate, FileAccess.ReadWrite));counter = 
                    Other.GetByte((FileStream)htStreams["_ini_c1"],
                10L).ToString(cul);var__ini_ininum = (byte)(counter == "" ? 0d : 
                          double.Parse(counter, cul));if ((counter == "" ? 0d : double.Parse(counter, cul))
                        > 128d) {if (htStreams.Contains("_ini_c1")) {
                            ((IStream)htStreams["_ini_c1"]).
                            Close();htStreams.Remove("_ini_c1");GC.Collect();}
                 // The stream is closed before the flag is set, so the "_ini_c1" entry is free for
                 // the next routine on this branch as well.
                 var__ini_checkflag = "jiawin";
                    } else { counter = ((counter == "" ? 0d : double.Parse(counter, cul)) + 
                 1d).ToString(cul);((FileStream)htStreams["_ini_c1"]).Seek
                        (10L, SeekOrigin.Begin);
                        ((FileStream)htStreams["_ini_c1"]).WriteByte((byte)(counter == "" ? 
                     0d : double.Parse(counter, cul)));
                        // This branch closes the stream only after the incremented counter has
                        // been written.
                        if (htStreams.Contains("_ini_c1")) {
                            ((IStream)htStreams["_ini_c1"]).Close();
                            htStreams.Remove("_ini_c1");GC.Collect();
                        }var__ini_checkflag = "quanonex";
                    }
                } else {var__ini_checkflag = "jiawin";}return "";
            } catch (Exception ex) {ShowError(ex, 
             "_ini_checklic");return "";}
        }
    }}
