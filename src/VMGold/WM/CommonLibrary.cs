/*
 * Shared static helpers for the import and licensing code. They load images, render parameter
 * lists as text, round and trim values, decrypt configured database, FTP and mail settings, send
 * mail, build the product version and write import error logs. All three WriteImportErrorLog
 * overloads append to the same ImportErrorLog.txt, whose folder comes from GetWMPublicFolderPath.
 * The overload that takes a DataTable also adds a row, and the DataRow overload reads a row with
 * those same columns back. BuildConnectionString depends on GetDatabasePassword, which reads
 * Dataconfig.xml again on every call. The class has no fields; the only state it touches between
 * calls is the process-wide SmtpMail.SmtpServer.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Configuration;
using Microsoft.Win32;
using System.Collections.Generic;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared;
using System.Windows.Forms;
using System.Web.Mail;


namespace Bralerio.Shared.VMGold.WM
{

    public static class CommonLibrary
    {
        /// <summary>
        /// Returns null rather than throwing when the file does not exist. Otherwise Image.FromFile
        /// keeps the file open and locked until the returned image is disposed, so the caller is
        /// responsible for disposing it.
        /// </summary>
        public static Image LoadImage(string imageFileName)
        {
            Image result = null;
            
            try
            {
                if (File.Exists(imageFileName))
                {
                    result = Image.FromFile(imageFileName);
                }
            }
            catch
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Joins the parameter values in collection order, separated by commas, and wraps only
        /// DateTime and String values in single quotes. For example, values "abc ", 5 and 2.5 give
        /// 'abc',5,2.5. A null or empty collection gives an empty string.
        /// </summary>
        public static string GetParametersString(DBParameters parameters)
        {
            string result = "";
            try
            {
                if (parameters != null && parameters.Count > 0)
                {
                    foreach (DBParameter parameter in parameters)
                    {
                        // A parameter whose Value is null throws here, because GetType is called
                        // on it.
                        Type type = parameter.Value.GetType();

                        if (type == typeof(System.DateTime) ||
                            type == typeof(System.String))
                        {
                            // Values are trimmed and quoted as they are, so a DateTime appears as
                            // its default ToString text in the current culture.
                            result += "'" + parameter.Value.ToString().Trim() + "'";
                        }
                        else
                        {
                            result += parameter.Value.ToString().Trim();
                        }

                        result += ",";
                    }

                    // Drops the trailing comma left by the loop. This runs only when Count is
                    // above zero, so at least one comma is present.
                    result = result.Substring(0, result.Length - 1);
                }

                return result;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the encrypted customer string through a fresh CustomerInfo. The result has two
        /// encryption layers, and the outer one uses CustomerInfo's fixed key.
        /// </summary>
        public static string GetCustomerInfo(string encryptkeyForCustomerInfo, string serialCode, string licenceKey)
        {
            CustomerInfo customerInfo = null;
            string result = "";

            try
            {
                customerInfo = new CustomerInfo();
                result = customerInfo.GetCustomerInfo(encryptkeyForCustomerInfo, serialCode, licenceKey);
            }
            catch
            {
                throw;
            }
            finally
            {
                customerInfo = null;
            }

            return result;
        }


        /// <summary>
        /// Same as the three-argument overload, but the group id is added as a third field inside
        /// the inner layer.
        /// </summary>
        public static string GetCustomerInfo(string encryptkeyForCustomerInfo, string serialCode, string licenceKey, int grouId)
        {
            CustomerInfo customerInfo = null;
            string result = "";

            try
            {
                customerInfo = new CustomerInfo();
                result = customerInfo.GetCustomerInfo(encryptkeyForCustomerInfo, serialCode, licenceKey, grouId);
            }
            catch
            {
                throw;
            }
            finally
            {
                customerInfo = null;
            }

            return result;
        }

        /// <summary>
        /// Appends one entry for an exception to ErrorLogs\ImportErrorLog.txt under the public
        /// folder, creating the folder when needed. ex must not be null, because its Message is
        /// read unconditionally.
        /// </summary>
        public static void WriteImportErrorLog(string errorInfo, Exception ex)
        {
            string publicFolderPath = "";
            string errorLogFolderPath;
            string errorLogFileName = "ImportErrorLog.txt";

            //Get a StreamWriter to our error log file...
            StreamWriter w = null;

            try
            {
                publicFolderPath = GetWMPublicFolderPath();
                errorLogFolderPath = publicFolderPath + "\\ErrorLogs";
                // CreateDirectory also creates any missing parent folders, so this works on a
                // machine where the public folder itself was never created.
                if (!Directory.Exists(errorLogFolderPath))
                {
                    Directory.CreateDirectory(errorLogFolderPath);
                }

                // Get a StreamWriter to our error log file...
                w = File.AppendText(errorLogFolderPath + "\\" + errorLogFileName);

                //Write the error message and stack trace to it...
                w.WriteLine("Fail On " + System.DateTime.Now.ToString("dd/MMM/yyyy hh:mm:ss tt"));
                w.WriteLine("The following error occured");
                w.WriteLine(errorInfo);
                w.WriteLine("Error Message: " + ex.Message);
                w.WriteLine("Error Source : " + ex.Source);
                // Concatenating InnerException uses its ToString, which includes its own message
                // and stack trace. A null inner exception leaves nothing after the label.
                w.WriteLine("Inner Exception : " + ex.InnerException);
                w.WriteLine("Stack Trace : " + ex.StackTrace);
                w.WriteLine("-----------------------------------------------------------------");

           }
            catch
            {
                throw;
            }
            finally
            {
                //Close the StreamWriter
                if (w != null)
                {
                    // The finally block flushes and closes the writer even when a write throws, so
                    // this process does not leave the log file open.
                    w.Flush();
                    w.Close();
                    w = null;
                }
            }
        }


        /// <summary>
        /// Records one import error in two places: a new row added to errorLogTable, and an entry
        /// appended to the shared log file. The table must already have the eight columns assigned
        /// below. ex may be null, in which case the file gets errorMessage instead of exception
        /// details.
        /// </summary>
        public static void WriteImportErrorLog(CommonLibrary.WMImportApplication importApplication, CommonLibrary.WMImportType importType, int applicationAccoId, string taskStage, int recordId, ErrorType errorType, string errorMessage, DataTable errorLogTable, Exception ex)
        {
            string publicFolderPath = "";
            string errorLogFolderPath;
            string errorLogFileName = "ImportErrorLog.txt";

            //Get a StreamWriter to our error log file...
            StreamWriter w = null;
            DataRow errorRow=null;

            try
            {
                // NewRow only builds a row against the table's schema; the row is not part of the
                // table until Rows.Add.
                errorRow = errorLogTable.NewRow();

                errorRow["AppName"] = importApplication.ToString();
                errorRow["ImportType"] = importType.ToString();
                // DateTime.Now is read again for the file entry, so the row timestamp and the file
                // timestamp can differ slightly.
                errorRow["DateTime"] = System.DateTime.Now;
                errorRow["Account"] = applicationAccoId;
                errorRow["Task"] = taskStage;
                errorRow["RecordId"] = recordId;
                errorRow["ErrorType"] = errorType;
                errorRow["Error"] = errorMessage;
                
                // The row is added before the file is touched, so it stays in the table even when
                // writing the log file fails.
                errorLogTable.Rows.Add(errorRow);

                publicFolderPath = GetWMPublicFolderPath();
                errorLogFolderPath = publicFolderPath + "\\ErrorLogs";
                if (!Directory.Exists(errorLogFolderPath))
                {
                    Directory.CreateDirectory(errorLogFolderPath);
                }

                // Get a StreamWriter to our error log file...
                w = File.AppendText(errorLogFolderPath + "\\" + errorLogFileName);

                //Write the error message and stack trace to it...
                w.WriteLine("Application Name: " + importApplication.ToString());
                w.WriteLine("Import Type: " + importType.ToString());
                // In this custom format, '/' is replaced by the current culture's date separator
                // and MMM gives the abbreviated month name. hh together with tt gives a 12-hour
                // clock with an AM/PM designator.
                w.WriteLine("Date Time: " + System.DateTime.Now.ToString("dd/MMM/yyyy hh:mm:ss tt"));
                w.WriteLine("Account ID: " + applicationAccoId);
                w.WriteLine("Task: " + taskStage);
                w.WriteLine("Record Id: " + recordId);
                w.WriteLine("Error Type: " + errorType.ToString());
                w.WriteLine("The following error occured");
                // When an exception is present, the file shows its details and omits errorMessage,
                // which then exists only in the table row.
                if (ex == null)
                {
                    w.WriteLine("Error: " + errorMessage);
                }
                else
                {
                    w.WriteLine("Error Message: " + ex.Message);
                    w.WriteLine("Error Source : " + ex.Source);
                    w.WriteLine("Inner Exception : " + ex.InnerException);
                    w.WriteLine("Stack Trace : " + ex.StackTrace);
                }
                w.WriteLine("-----------------------------------------------------------------");

            }
            catch
            {
                throw;
            }
            finally
            {
                //Close the StreamWriter
                if (w != null)
                {
                    w.Flush();
                    w.Close();
                    w = null;
                }
            }
        }


        /// <summary>
        /// Writes a file entry from a row shaped like those the DataTable overload adds. The row
        /// must have the AppName, ImportType, DateTime, Account, Task, RecordId, ErrorType and
        /// Error columns.
        /// </summary>
        public static void WriteImportErrorLog(DataRow errorRow, Exception ex)
        {
            string publicFolderPath = "";
            string errorLogFolderPath;
            string errorLogFileName = "ImportErrorLog.txt";

            //Get a StreamWriter to our error log file...
            StreamWriter w = null;

            try
            {
                publicFolderPath = GetWMPublicFolderPath();
                errorLogFolderPath = publicFolderPath + "\\ErrorLogs";
                if (!Directory.Exists(errorLogFolderPath))
                {
                    Directory.CreateDirectory(errorLogFolderPath);
                }

                // Get a StreamWriter to our error log file...
                w = File.AppendText(errorLogFolderPath + "\\" + errorLogFileName);

                //Write the error message and stack trace to it...
                w.WriteLine("Application Name: " + errorRow["AppName"]);
                w.WriteLine("Import Type: " + errorRow["ImportType"]);
                // Convert.ToDateTime fails on DBNull or on a non-date value, so the DateTime
                // column must be filled.
                w.WriteLine("Date Time: " + Convert.ToDateTime(errorRow["DateTime"]).ToString("dd/MMM/yyyy hh:mm:ss tt"));
                w.WriteLine("Account ID: " + errorRow["Account"]);
                w.WriteLine("Task: " + errorRow["Task"]);
                w.WriteLine("Record Id: " + errorRow["RecordId"]);
                w.WriteLine("Error Type: " + errorRow["ErrorType"]);
                w.WriteLine("The following error occured");
                // Without an exception the stored Error text is written; with one, only the
                // exception details are written.
                if(ex==null)
                {
                    w.WriteLine("Error: " + errorRow["Error"]);
                }
                else
                { 
                    w.WriteLine("Error Message: " + ex.Message);
                    w.WriteLine("Error Source : " + ex.Source);
                    w.WriteLine("Inner Exception : " + ex.InnerException);
                    w.WriteLine("Stack Trace : " + ex.StackTrace);
                }
                w.WriteLine("-----------------------------------------------------------------");

            }
            catch
            {
                throw;
            }
            finally
            {
                //Close the StreamWriter
                if (w != null)
                {
                    w.Flush();
                    w.Close();
                    w = null;
                }
            }
        }

        public static double ScaleUpto3(Object value)
        {
            double result = 0;

            try
            {
                if (value != null && value != System.DBNull.Value)
                {
                    result = Convert.ToDouble(value);
                }

                return ScaleUpto3(result);
            }
            catch
            {
                throw;
            }
        }


        public static double ScaleUpto3(double value)
        {
            try
            {
               // Math.Round with a digit count rounds midpoints to the nearest even digit by
               // default; for example, 2.34567 becomes 2.346. Doubles are binary, so a value
               // written with a 5 in the fourth place may not sit exactly on the midpoint.
               return Math.Round(value, 3);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Prepares a value for a length-limited column. Null, DBNull and all-whitespace values
        /// become DBNull. A value whose text is longer than desiredLength becomes a string of its
        /// first desiredLength characters. Anything else is returned as the same object, not
        /// converted to a string.
        /// </summary>
        public static Object GetSubStringIfLengthIsGreater(Object value, int desiredLength)
        {
            try
            {
                if (value == System.DBNull.Value || value == null || value.ToString().Trim() == "")
                {
                    return System.DBNull.Value;
                }

                // Length is measured before trimming, so "  ab  " with desiredLength 4 gives "
                // ab". A negative desiredLength makes Substring throw.
                if (value.ToString().Length > desiredLength)
                {
                    return value.ToString().Substring(0, desiredLength);
                }

                return value;
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Reads Dataconfig.xml from the folder named by the ConfigFilePath app setting and finds
        /// the DataConfig row for the fixed data source key. It decrypts that row's Password and
        /// UserID columns with Decrypt64 under the fixed data key. The ref arguments are set only
        /// when a row matches; otherwise they keep the caller's values and the method returns an
        /// empty string.
        /// </summary>
        public static string GetDatabasePassword(ref string dbPassword, 
                                                 ref string workgroupUserName, ref string workgroupPassword)
        {
            DataSet dataset = null;
            string temp = "";

            DataRow[] rows = null;
            Security security = null;
            
            string dataKey = "DWTIPL";
            string dataSourceKey = "WMAGIC";

            try
            {
                dataset = new DataSet();

                dataset.ReadXml(ConfigurationManager.AppSettings["ConfigFilePath"] + 
                                "\\Dataconfig.xml");

                // Select filters the table with an expression; when several rows match, only the
                // first is used.
                rows = dataset.Tables["DataConfig"].Select("DataSourceKey = '" + dataSourceKey + "'");

                if (rows.Length > 0)
                {
                    security = new Security();

                    temp = security.Decrypt64(dataKey, rows[0]["Password"].ToString());

                    // The decrypted password text holds two parts separated by '~': the workgroup
                    // password first, then the database password. Text without a '~' makes index 1
                    // throw.
                    workgroupPassword = temp.Split('~')[0];

                    dbPassword = temp.Split('~')[1];

                    // temp is reused here, so the method returns the decrypted user ID, not the
                    // password text.
                    temp = security.Decrypt64(dataKey, rows[0]["UserID"].ToString());

                    workgroupUserName = temp;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                rows = null;
                dataset = null;
                security = null;
            }

            return temp;
        }

        /// <summary>
        /// Builds a Jet 4.0 OLE DB connection string that opens databasePath, using
        /// workgroupFilePath as the system database and logging on with the credentials from
        /// GetDatabasePassword. When isPasswordProtected is false, the database password is sent
        /// empty, but the user name and workgroup password still apply.
        /// </summary>
        public static string BuildConnectionString(string workgroupFilePath, string databasePath, bool isPasswordProtected)
        {
            string connectionString = string.Empty;
            string dbPassword = string.Empty;
            string userName = string.Empty;
            string workgroupPassword = string.Empty;

            try
            {
                // Reads and decrypts Dataconfig.xml on every call. If no config row matches, all
                // three credentials stay empty.
                GetDatabasePassword(ref dbPassword, ref userName, ref workgroupPassword);

                if (!isPasswordProtected)
                {
                    dbPassword = "";
                }


                connectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Jet OLEDB:System Database = " +
                                    workgroupFilePath + "; Data Source=" + databasePath +
                                    ";Jet OLEDB:Database Password=" + dbPassword +
                                    ";User ID=" + userName + "; password=" + workgroupPassword + "";

                return connectionString;
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }


        /// <summary>
        /// Returns true only when the row exists, AgenLiceKey and RepoHead are non-blank, LogoType
        /// is non-zero and GrouID is positive. The conditions short-circuit left to right, so each
        /// DBNull test runs before its conversion. A missing column throws, and a LogoType above
        /// 255 makes Convert.ToByte throw an OverflowException.
        /// </summary>
        public static bool IsAgentDetailsPresent(DataRow agentInfoRow)
        {
            try
            {
                if (agentInfoRow == null || agentInfoRow["AgenLiceKey"] == DBNull.Value ||
                    agentInfoRow["AgenLiceKey"].ToString().Trim() == "" ||
                    agentInfoRow["LogoType"] == DBNull.Value || Convert.ToByte(agentInfoRow["LogoType"]) == 0 ||
                    agentInfoRow["RepoHead"] == DBNull.Value || agentInfoRow["RepoHead"].ToString().Trim() == "" ||
                    agentInfoRow["GrouID"] == DBNull.Value || (Convert.ToInt32(agentInfoRow["GrouID"]) <= 0))
                {
                    return false;
                }

                return true;

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Turns an array of at least five encrypted strings into an FTPInfo, decrypting each with
        /// Decrypt256 under a fixed key. Index 0 is the host, 1 the port, 2 the remote path, 3 the
        /// user and 4 the password. Host and path are always decrypted; a skipped port, user or
        /// password leaves that FTPInfo property at its default.
        /// </summary>
        public static FTPInfo GetFTPInfo(string[] ftpArray)
        {
            Security security=null;
            FTPInfo ftpInfo=null;

            try
            {
                ftpInfo = new FTPInfo();
                security = new Security();

                ftpInfo.RemoteHostFTPServer = security.Decrypt256("DWTIPL", ftpArray[0]);
                ftpInfo.RemotePath = security.Decrypt256("DWTIPL", ftpArray[2]);

                // The blank and "0" checks apply to the encrypted text, not the decrypted port. A
                // null entry at index 1 or 4 throws on Trim; only index 3 is checked for null.
                if (ftpArray[1].Trim() != "" && ftpArray[1].Trim() != "0")
                {
                    // Convert.ToInt32 throws when the decrypted port is not a whole number.
                    ftpInfo.RemotePort = Convert.ToInt32(security.Decrypt256("DWTIPL", ftpArray[1]));
                }

                if (ftpArray[3] != null && ftpArray[3] != "")
                {
                    ftpInfo.RemoteUser = security.Decrypt256("DWTIPL", ftpArray[3]);
                }

                if (ftpArray[4].Trim() != "")
                {
                    ftpInfo.RemotePassword = security.Decrypt256("DWTIPL", ftpArray[4]);
                }

                return ftpInfo;
            }
            catch
            {
                throw;
            }
            finally
            {
                security=null;
            }
        }


        /// <summary>
        /// Sends a plain-text message through System.Web.Mail. The server, user, password and port
        /// come from the SMTPServer, SMTPUser, SMTPPassword and SMTPPort app settings, each
        /// decrypted with Decrypt256 under a fixed key. The decrypted user also becomes the sender
        /// address.
        /// </summary>
        public static void SendEmailFomSMTP(string to, string subject, string content, string[] mailAttachment)
        {
            Security securityLib = null;
            MailMessage email = null;

            string smtpServer = "smtp.gmail.com";
            string userId = "sender@mail.example";
            string password = "<SMTP_PASSWORD>";
            string smtpPort = "587";
            string key = "DSSIPL";

            try
            {

                securityLib = new Security();
                smtpServer = securityLib.Decrypt256(key, ConfigurationSettings.AppSettings["SMTPServer"]);
                userId = securityLib.Decrypt256(key, ConfigurationSettings.AppSettings["SMTPUser"]);
                password = securityLib.Decrypt256(key, ConfigurationSettings.AppSettings["SMTPPassword"]);
                smtpPort = securityLib.Decrypt256(key, ConfigurationSettings.AppSettings["SMTPPort"]);

                email = new MailMessage();

                // These CDO fields turn on basic SMTP authentication (value 1) over SSL and supply
                // the port and the credentials.
                email.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", "1");
                email.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpusessl", "true");
                email.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpserverport", smtpPort);

                email.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", userId);
                email.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", password);

                email.BodyFormat = MailFormat.Text;
                email.To = to;
                email.From = userId;
                email.Subject = subject;
                email.Body = content;

                // A null array, null entries and paths to files that do not exist are all skipped
                // without an error, so the message can go out with fewer attachments than
                // requested.
                if (mailAttachment != null)
                {
                    foreach (string filepath in mailAttachment)
                    {
                        if (filepath != null)
                        {
                            if (File.Exists(filepath))
                            {
                                email.Attachments.Add(new MailAttachment(filepath));
                            }
                        }
                    }
                }

                // SmtpMail.SmtpServer is static and shared by the whole process, so a send on
                // another thread can change it between these two lines.
                SmtpMail.SmtpServer = smtpServer;
                SmtpMail.Send(email);
            }
            catch
            {
                throw;
            }
            finally
            {
                securityLib = null;
                email = null;
            }
        }

        /// <summary>
        /// Builds the version from the first six characters of Application.ProductVersion, followed
        /// directly by the HotFix registry value with no separator. A missing or blank HotFix value
        /// counts as "0". A ProductVersion shorter than six characters makes Substring throw.
        /// </summary>
        public static string GetApplicationVersion()
        {
            string hotfixVersion = "0";
            string applicationVersion = "";
                
            try
            {
                hotfixVersion = GetRegistryValue("HotFix");

                if (hotfixVersion.Trim().Length == 0)
                    hotfixVersion = "0";
                applicationVersion = Application.ProductVersion.Substring(0, 6) + hotfixVersion;
             
            }
            catch
            {
                throw;
            }
            return applicationVersion;
        }

        /// <summary>
        /// Reads a value from the key named by the RegPath app setting, or from a fixed key under
        /// HKEY_LOCAL_MACHINE\SOFTWARE when that setting is missing or blank. Returns an empty
        /// string when the key is absent, because Registry.GetValue then gives null, or when the
        /// value is absent, because of the "" default.
        /// </summary>
        private static  string GetRegistryValue(string name)
        {
            Object RegistryPath =null;
            Object RegistryValue = null;

            try
            {

                RegistryPath = ConfigurationSettings.AppSettings["RegPath"];

                if (RegistryPath == null || RegistryPath.ToString().Trim() == "")
                {
                    // Concatenating the RegistryKey inserts its name, HKEY_LOCAL_MACHINE, which
                    // Registry.GetValue needs as the root of the full key path.
                    RegistryPath = Microsoft.Win32.Registry.LocalMachine + @"\SOFTWARE\Bralerio\Wealth Magic";
                }
                RegistryValue = Registry.GetValue(RegistryPath.ToString(), name, "");

                if (RegistryValue == null)
                {
                    return "";
                }

                // Values that are not strings, such as DWORDs, come back as their ToString text.
                return RegistryValue.ToString();
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Returns the machine-wide application data folder followed by a fixed two-level
        /// subfolder. The result ends with a backslash, and the log writers append their ErrorLogs
        /// folder to it.
        /// </summary>
        public static string GetWMPublicFolderPath()
        {
            string publicFolderPath = string.Empty;

            try
            {
                // C:\ProgramData\Bralerio\Wealth Magic\
                publicFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                publicFolderPath = publicFolderPath + "\\Bralerio\\Wealth Magic\\";

                return publicFolderPath;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reason codes stored with each logged import error. The numbers are explicit. The log
        /// file shows the member name, so renaming a member changes the log text.
        /// </summary>
        public enum ErrorType
        {
            RunTimeError = 1,
            MFFundNotFound = 2,
            LifePlanNotFound = 3,
            LifePlanDetailNotFound = 4,
            LifePlanRiderNotFound = 5,
            LifePlanFundNotFound = 6,
            NLLifePlanNotFound = 7,
            DuplicatePolicyNoLife = 8,
            DuplicatePolicyNoNL = 9,
            TotalAccountsAllowed = 10,
            CustIdenNumb_DoesNotMatch = 11,
            GroupID_DoesNotMatch = 12
        }


        /// <summary>
        /// Only the first member has an explicit number, so the rest take 2 to 6 in order.
        /// Inserting a member in the middle shifts every later value. The log records the name
        /// through ToString.
        /// </summary>
        public enum WMImportApplication : byte
        {
            VMPro_LIC = 1,
            VMPro_NonLife,
            VMPro_SmallSavings,
            FundzMagic,
            InsureMagic,
            AgentData
        }


        /// <summary>
        /// Numbered 1 to 13 in declaration order; as with WMImportApplication, inserting a member
        /// shifts the values that follow it.
        /// </summary>
        public enum WMImportType : byte
        {
            VMPro_LIC_Policy = 1,
            VMPro_LIC_Premium,
            VMPro_NonLife_Policy,
            VMPro_SmallSavings,
            FundzMagic_SIP,
            FundzMagic_Transaction,
            InsureMagic_Policy,
            InsureMagic_Premium,
            Agent_Policy,
            Agent_Premium,
            Agent_Policy_NL,
            Agent_FixedIncome,
            Agent_PPF
        }
    }
}
