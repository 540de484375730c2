/*
 * Reads lists from SQL Server for ASP.NET web pages and runs add, update and delete commands
 * through stored procedures. Many methods ask a GridViewInfoAccess object for a DataTable, then
 * either wrap it in a new one-table DataSet for the caller or bind it straight into a GridView or
 * Repeater. The others open their own SqlConnection and call a stored procedure whose @status
 * value picks the action, such as Display, Add, Update, Delete or SingleDisplay. They run it
 * through a SqlDataAdapter that fills a DataSet. The connection, command, adapter, DataSet and
 * DataTable sit in instance fields that each call overwrites, so calls on one instance must not
 * run at the same time. Every data method passes any exception on to its caller.
 */
using System;
using System.Web;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.UI.WebControls;

namespace POS.BLL
{
    /// <summary>
    /// One instance holds one GridViewInfoAccess and one connection string for all its methods; no
    /// call depends on what an earlier call left in the fields, because each call rebuilds the
    /// objects it uses before touching them.
    /// </summary>
    public class GridViewListAll
    {
        /// <summary>
        /// Given a new SqlConnection at the start of each stored-procedure method and closed and
        /// disposed in that method's finally block, so a connection is not kept open between calls.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// The instance created here is replaced by a fresh SqlCommand in each stored-procedure
        /// method, so parameters added by one call never carry over into the next.
        /// </summary>
        SqlCommand com = new SqlCommand();
        /// <summary>
        /// Rebuilt around the current command in each stored-procedure method; its Fill both runs
        /// the procedure and, in the delete methods, opens and closes the connection itself.
        /// </summary>
        SqlDataAdapter sqlda = new SqlDataAdapter();
        /// <summary>
        /// Result holder for the stored-procedure methods, which replace it and return it; the
        /// wrapper methods declare a local DataSet with the same name, which hides this field
        /// inside them.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// Receives the table from GridViewInfoAccess in the wrapper and binding methods, each of
        /// which disposes it in its finally block.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// Shared data-access object used by every wrapper and binding method; SearchByMobileNum
        /// makes its own instead of using this one.
        /// </summary>
        GridViewInfoAccess blGridViewInfo = new GridViewInfoAccess();
        /// <summary>
        /// Read once while the object is built; if no connection string with this name is
        /// configured, the indexer yields null and reading ConnectionString throws
        /// NullReferenceException, so the constructor fails.
        /// </summary>
        private string strConnString = ConfigurationManager.ConnectionStrings["POS_DBConnectionString"].ConnectionString;

        /// <summary>
        /// Nothing to set up beyond the field initializers, which already read the connection
        /// string and create the data-access object.
        /// </summary>
        public GridViewListAll()
        {
        }

        /// <summary>
        /// Wraps the category table from GetCategoryAccess in a new DataSet and leaves binding to
        /// the caller, who reads it as Tables[0]. DataSet.Tables.Add throws ArgumentException when
        /// the table already belongs to another DataSet, so the access method has to return a table
        /// that no DataSet owns.
        /// </summary>
        public DataSet FillCategoryInfo(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetCategoryAccess();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception ex)
            {
                // The caught exception is passed straight back to the page; nothing is logged or
                // turned into a return value here.
                throw ex;
            }
            finally
            {
                // Runs after success and after failure alike; if GetCategoryAccess throws, dt
                // still points at the empty table created just before the call, so this line has
                // an object to dispose and does not hit a null.
                dt.Dispose();
            }
        }

        /// <summary>
        /// Same wrapping as FillCategoryInfo for the table from GetSellsProductAccess; the returned
        /// DataSet always holds exactly that one table.
        /// </summary>
        public DataSet FillSellsProductInfo(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetSellsProductAccess();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        
        /// <summary>
        /// Wraps the product table from GetProductAccess in a one-table DataSet; the grid argument
        /// is not bound here, so the page binds the result itself.
        /// </summary>
        public DataSet FillProductInfo(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetProductAccess();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Wraps the customer table from GetCustomerAccess; an access failure reaches the caller
        /// through the catch, and the finally block still disposes dt.
        /// </summary>
        public DataSet FillCustomerInfo(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetCustomerAccess();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Wraps the table from GetCustomersOrderAccess in a DataSet in the same way as the other
        /// wrapper methods.
        /// </summary>
        public DataSet FillCustomersOrderInfo(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetCustomersOrderAccess();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Wraps the table from GetOrderDetailedAccess; callers find the rows in the single table
        /// at index 0.
        /// </summary>
        public DataSet FillOrderDetailedInfo(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetOrderDetailedAccess();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        
        /// <summary>
        /// Wraps the order table from GetOrderAccess in a new one-table DataSet.
        /// </summary>
        public DataSet FillOrderInfo(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetOrderAccess();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Passes CategoryID unchanged to LoadGVProduct, so the rows are whatever that method
        /// selects for the category; zero or negative ids are not checked here.
        /// </summary>
        public DataSet FillGVCategoryInfo(GridView gv, int CategoryID)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.LoadGVProduct(CategoryID);
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Wraps the table from GetClassInfo in a DataSet for the caller to bind.
        /// </summary>
        public DataSet FillClassInfo(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetClassInfo();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Like FillGVCategoryInfo but uses GetCategoryWiseShowAccess; both take a category id and
        /// return one table wrapped in a DataSet.
        /// </summary>
        public DataSet FillCategoryProductInfo(GridView gv, int categoryID)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetCategoryWiseShowAccess(categoryID);
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Reads the subjects of one class from sp_Subject in its Display mode and returns the
        /// DataSet the adapter filled; binding is left to the caller.
        /// </summary>
        public DataSet FillSubject(GridView gv, int classid)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                // Opened before Fill, so the adapter finds an open connection and leaves it open;
                // the finally block is what closes it.
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_Subject";
                // With CommandType.StoredProcedure the parameters are matched by name, so the
                // order in which they are added, which differs between methods in this class, does
                // not matter.
                com.CommandType = CommandType.StoredProcedure;

                com.Parameters.Add(new SqlParameter("@classID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                // sp_Subject handles display, add, update and delete; this value selects the
                // display branch, and it must be spelled exactly as the procedure compares it.
                com.Parameters["@status"].Value = "Display";
                com.Parameters["@classID"].Value = classid;
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                // Fill runs the procedure and stores each result set in its own table, named
                // Table, Table1 and so on, inside the fresh DataSet.
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close before Dispose is harmless; together they hand the connection back to the
                // pool even when Fill threw.
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
            // Returned only after the finally block has run.
            return ds;
        }

        /// <summary>
        /// Inserts a subject for one class through sp_Subject's Add branch and records who entered
        /// it. Name and entryBy are sized VarChar(50), so a 60-character name is cut to its first
        /// 50 characters before it is sent.
        /// </summary>
        public void AddSubject(string name, int classid, string entryBy)
        {
            try
            {
                con = new SqlConnection(strConnString);
                con.Open();
                com = new SqlCommand();
                com.CommandText = "sp_Subject";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@subjectName", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@classID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@entryBy", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "Add";
                com.Parameters["@subjectName"].Value = (name);
                com.Parameters["@classID"].Value = (classid);
                com.Parameters["@entryBy"].Value = (entryBy);

                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                // Fill is used just to execute the command; any rows the procedure returns land in
                // the DataSet, which is disposed in the finally block and never returned.
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }

        public void UpdateSubject(string subid, string name)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_Subject";
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new SqlParameter("@subjectID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@subjectName", SqlDbType.VarChar, 50));
                // subid arrives as text and is converted here, so "15" becomes 15, "abc" throws
                // FormatException and a null subid throws on ToString; either way the finally
                // block still closes the connection opened above.
                com.Parameters["@subjectID"].Value = Convert.ToInt32(subid.ToString());
                com.Parameters["@status"].Value = "Update";
                com.Parameters["@subjectName"].Value = (name);
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// Deletes one subject through sp_Subject's Delete branch. The connection is never opened
        /// in this method; SqlDataAdapter.Fill opens a closed connection for the call and closes it
        /// again, which is what lets the delete run.
        /// </summary>
        public void DeleteSubject(string subid)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                com.CommandText = "sp_Subject";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@subjectID", SqlDbType.Int));
                com.Parameters["@status"].Value = "Delete";
                // The string id goes into an Int parameter unchanged; the provider converts it
                // when the command runs, so a non-numeric id fails inside Fill rather than on this
                // line.
                com.Parameters["@subjectID"].Value = (subid);
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// Binds the sections of one class straight into the grid and returns nothing. If
        /// GetAllSection throws, the grid's data source is never set, so the grid keeps whatever it
        /// showed before.
        /// </summary>
        public void FillSection(GridView gv, int classid)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetAllSection(classid);
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        public DataSet FillStudent(GridView gv, int classid, int sectionid)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_showStudentsList";
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new SqlParameter("@classID", SqlDbType.Int));
                com.Parameters["@classID"].Value = (classid);
                com.Parameters.Add(new SqlParameter("@sectionID", SqlDbType.Int));
                com.Parameters["@sectionID"].Value = (sectionid);

                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
            return ds;
        }

        /// <summary>
        /// Loads attendance for one class, section and date and binds it into the grid itself. All
        /// three values are sent as strings, so the date has to be in a format the procedure can
        /// read.
        /// </summary>
        public void FillStudentAttendence(GridView gv, string classid, string sectionid, string startdate)
        {
            try
            {
                con = new SqlConnection(strConnString);
                con.Open();
                com = new SqlCommand();
                com.Connection = con;
                com.CommandText = "SP_GetStudentAttendence";
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new SqlParameter("@classID", SqlDbType.VarChar));
                com.Parameters.Add(new SqlParameter("@sectionID", SqlDbType.VarChar));
                // No size is given for these VarChar parameters, so SqlClient sizes each one from
                // its value; a class id of "12" goes out as two characters.
                com.Parameters.Add(new SqlParameter("@date", SqlDbType.VarChar));
                com.Parameters["@classID"].Value = (classid);
                com.Parameters["@sectionID"].Value = (sectionid);
                com.Parameters["@date"].Value = (startdate);

                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
                // Binding a DataSet with no DataMember makes the grid show its first table, which
                // is the procedure's first result set.
                gv.DataSource = ds;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }
        /// <summary>
        /// Returns the school information titles from sp_SchoolInfoTitle's Display branch as a
        /// DataSet for the caller to bind.
        /// </summary>
        public DataSet FillSchoolInformationTitle(GridView gv)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_SchoolInfoTitle";
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "Display";
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
            return ds;
        }
        public void AddSchoolInformationTitle(string name,string userName)
        {
            try
            {
                con = new SqlConnection(strConnString);
                con.Open();
                com = new SqlCommand();
                com.CommandText = "sp_SchoolInfoTitle";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@SchoolInfoTitle", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@EntryBy", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "Add";
                com.Parameters["@SchoolInfoTitle"].Value = (name);
                com.Parameters["@EntryBy"].Value = (userName);


                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }
        public void UpdateSchoolInformationTitle(string empid, string name)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_SchoolInfoTitle";
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new SqlParameter("@SchoolInfoTitleID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@SchoolInfoTitle", SqlDbType.VarChar, 50));
                // Converted before Fill, so a blank or non-numeric empid throws FormatException
                // while the connection is already open, and the finally block closes it.
                com.Parameters["@SchoolInfoTitleID"].Value = Convert.ToInt32(empid.ToString());
                com.Parameters["@status"].Value = "Update";
                com.Parameters["@SchoolInfoTitle"].Value = (name);

                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }
        /// <summary>
        /// Deletes one title through the Delete branch; as in the other delete methods, Fill opens
        /// and closes the connection because this method never calls Open.
        /// </summary>
        public void DeleteSchoolInformationTitle(string empid)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                com.CommandText = "sp_SchoolInfoTitle";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@SchoolInfoTitleID", SqlDbType.Int));
                com.Parameters["@status"].Value = "Delete";
                // Left as a string; the provider turns it into an int when Fill runs the command.
                com.Parameters["@SchoolInfoTitleID"].Value = empid;
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// Returns the exam categories from sp_ConfigureExamCategory's Display branch; binding is
        /// left to the caller.
        /// </summary>
        public DataSet FillExamCategory( GridView gv)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_ConfigureExamCategory";
                com.CommandType = CommandType.StoredProcedure;

                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "Display";

                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);                

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
            return ds;
        }
        /// <summary>
        /// Adds an exam category with the name of the user who entered it, both sized to 50
        /// characters.
        /// </summary>
        public void AddExamCategory(string name, string userName)
        {
            try
            {
                con = new SqlConnection(strConnString);
                con.Open();
                com = new SqlCommand();
                com.CommandText = "sp_ConfigureExamCategory";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@examName", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@entryBy", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "Add";
                com.Parameters["@examName"].Value = (name);
                com.Parameters["@entryBy"].Value = (userName);


                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }          
        }
        /// <summary>
        /// Renames one exam category; "4" becomes exam id 4, and text that is not a whole number
        /// throws FormatException before the command runs.
        /// </summary>
        public void UpdateExamCategory(string empid, string name)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_ConfigureExamCategory";
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new SqlParameter("@examID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@examName", SqlDbType.VarChar, 50));
                com.Parameters["@examID"].Value = Convert.ToInt32(empid.ToString());
                com.Parameters["@status"].Value = "Update";
                com.Parameters["@examName"].Value = (name);

                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }
        /// <summary>
        /// Deletes one exam category through the Delete branch, with Fill opening and closing the
        /// connection around the call.
        /// </summary>
        public void DeleteExamCategory(string empid)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                com.CommandText = "sp_ConfigureExamCategory";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@examID", SqlDbType.Int));
                com.Parameters["@status"].Value = "Delete";
                // The string id is converted to an int by the provider during Fill, not by this
                // line.
                com.Parameters["@examID"].Value = empid;
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// Sends the class, section, subject and exam ids with the Display mode to sp_ExamMark and
        /// returns the rows that procedure selects for that combination; binding is left to the
        /// caller.
        /// </summary>
        public DataSet FillStudentWithMark(GridView gv, int classId, int sectionId, int subjectId, int examid)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_ExamMark";
                com.CommandType = CommandType.StoredProcedure;



                com.Parameters.Add(new SqlParameter("@classID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@sectionID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@subjectID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@examID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "Display";
                com.Parameters["@classID"].Value = classId;
                com.Parameters["@sectionID"].Value = sectionId;
                com.Parameters["@subjectID"].Value = subjectId;
                com.Parameters["@examID"].Value = examid;
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
            return ds;
        }
        /// <summary>
        /// Saves one mark through sp_ExamMark's Update branch. Class, section, subject, exam,
        /// student id, roll number and the mark itself all go out as ints, so a fractional mark
        /// cannot be passed through this method.
        /// </summary>
        public void UpdateExamMark(int classid, int sectionid, int subjectid, int examid,int stdId, int stdRoll, int mark)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_ExamMark";
                com.CommandType = CommandType.StoredProcedure;

                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@classID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@sectionID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@subjectID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@examID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@studentID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@student_roll_no", SqlDbType.Int));

                com.Parameters.Add(new SqlParameter("@Mark", SqlDbType.Int));


                com.Parameters["@status"].Value = "Update";
                com.Parameters["@classID"].Value = (classid);
                com.Parameters["@sectionID"].Value = (sectionid);
                com.Parameters["@subjectID"].Value = (subjectid);
                com.Parameters["@examID"].Value = (examid);
                com.Parameters["@studentID"].Value = (stdId);
                com.Parameters["@student_roll_no"].Value = (stdRoll);
                com.Parameters["@Mark"].Value = (mark);


                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                // Fill executes the update; whatever rows the procedure returns are dropped with
                // the DataSet in the finally block.
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }          
        
        }

        /// <summary>
        /// Returns the notification events from Sp_NotificationEvent's Display branch.
        /// </summary>
        public DataSet FillNotificationEvent(GridView gv)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "Sp_NotificationEvent";
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "Display";
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
            return ds;
        }

        public void AddNotificationEvent(string name,string userName)
        {
            try
            {
                con = new SqlConnection(strConnString);
                con.Open();
                com = new SqlCommand();
                com.CommandText = "Sp_NotificationEvent";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@NotificationEventName", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@EntryBy", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "Add";
                com.Parameters["@NotificationEventName"].Value = (name);
                com.Parameters["@EntryBy"].Value = (userName);
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// Deletes one notification event by id through the Delete branch; the connection is opened
        /// and closed by Fill because this method never opens it.
        /// </summary>
        public void DeleteNoticationEvent(string  notificationId)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                com.CommandText = "Sp_NotificationEvent";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@NotificationEventTypeID", SqlDbType.Int));
                com.Parameters["@status"].Value = "Delete";
                // The id stays a string here and is converted to an int by the provider when Fill
                // runs.
                com.Parameters["@NotificationEventTypeID"].Value = notificationId;
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// Renames one notification event; the id text is converted to an int here, so a
        /// non-numeric id throws FormatException before the update is sent.
        /// </summary>
        public void UpdateNotificationEvent(string notificationId, string name)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "Sp_NotificationEvent";
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new SqlParameter("@NotificationEventTypeID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@NotificationEventName", SqlDbType.VarChar, 50));
                com.Parameters["@NotificationEventTypeID"].Value = Convert.ToInt32(notificationId.ToString()); ;
                com.Parameters["@status"].Value = "Update";
                com.Parameters["@NotificationEventName"].Value = (name);

                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }
        
        /// <summary>
        /// Returns the employee designations from sp_GetEmployeesDesignation's Display branch for
        /// the caller to bind.
        /// </summary>
        public DataSet FillEmployeeCategory(GridView gv)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_GetEmployeesDesignation";
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "Display";
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
            return ds;
        }

        /// <summary>
        /// Adds an employee designation through the Add branch with the user who entered it.
        /// </summary>
        public void AddemployeeCategory(string name,string userName)
        {
            try
            {
                con = new SqlConnection(strConnString);
                con.Open();
                com = new SqlCommand();
                com.CommandText = "sp_GetEmployeesDesignation";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@designationName", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@entryBy", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "Add";
                com.Parameters["@designationName"].Value = (name);
                com.Parameters["@entryBy"].Value = (userName);
               

                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }

        }

        public void UpdateemployeeCategory(string empid, string name)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_GetEmployeesDesignation";
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new SqlParameter("@empDesignationID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@designationName", SqlDbType.VarChar, 50));
                com.Parameters["@empDesignationID"].Value = Convert.ToInt32(empid.ToString());
                com.Parameters["@status"].Value = "Update";
                com.Parameters["@designationName"].Value = (name);

                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// Deletes one designation through the Delete branch; Fill opens and closes the connection,
        /// and the string id is converted during execution.
        /// </summary>
        public void DeleteemployeeCategory(string empid)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                com.CommandText = "sp_GetEmployeesDesignation";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@empDesignationID", SqlDbType.Int));
                com.Parameters["@status"].Value = "Delete";
                com.Parameters["@empDesignationID"].Value = empid;
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }
        
        /// <summary>
        /// Stores a news item through Sp_Notification's Add branch. Title and details use the Text
        /// type, which has no 50-character size, so long news bodies are sent whole, while entryBy
        /// is still limited to 50 characters.
        /// </summary>
        public void AddNews(string newsTitle, string newsDetails,string entryBy)
        {
            try
            {
                con = new SqlConnection(strConnString);
                con.Open();
                com = new SqlCommand();
                com.CommandText = "Sp_Notification";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@newsTitle", SqlDbType.Text));
                com.Parameters.Add(new SqlParameter("@newsDetails", SqlDbType.Text));
                com.Parameters.Add(new SqlParameter("@entryBy", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "Add";
                com.Parameters["@newsTitle"].Value = (newsTitle);
                com.Parameters["@newsDetails"].Value = (newsDetails);
                com.Parameters["@entryBy"].Value = (entryBy);
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        
        
        }

        /// <summary>
        /// Fetches one news item by id through sp_News in its SingleDisplay mode and returns the
        /// filled DataSet.
        /// </summary>
        public DataSet FillNews(int newsid)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_News";
                com.CommandType = CommandType.StoredProcedure;

                com.Parameters.Add(new SqlParameter("@newsID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters["@status"].Value = "SingleDisplay";
                com.Parameters["@newsID"].Value = newsid;

                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
            return ds;

        }

        /// <summary>
        /// Edits a news item. Title and details are sent as Text, as in AddNews.
        /// </summary>
        public void UpdateSchoolNews(int newsid, string newsTitle, string newsDetails)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                con.Open();
                com.Connection = con;
                com.CommandText = "sp_News";
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new SqlParameter("@newsID", SqlDbType.Int));
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@newsTitle", SqlDbType.Text));
                com.Parameters.Add(new SqlParameter("@newsDetails", SqlDbType.Text));
                com.Parameters["@newsID"].Value = newsid;
                // Uses the Update branch of the same procedure that FillNews reads from, so both
                // key the item by @newsID.
                com.Parameters["@status"].Value = "Update";
                com.Parameters["@newsTitle"].Value = (newsTitle);
                com.Parameters["@newsDetails"].Value = (newsDetails);

                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// Deletes one news item through sp_News's Delete branch; the id is already an int, and
        /// Fill opens and closes the connection.
        /// </summary>
        public void DeleteSchoolNews(int newsid)
        {
            try
            {
                con = new SqlConnection(strConnString);
                com = new SqlCommand();
                com.CommandText = "sp_News";
                com.CommandType = CommandType.StoredProcedure;
                com.Connection = con;
                com.Parameters.Add(new SqlParameter("@status", SqlDbType.VarChar, 50));
                com.Parameters.Add(new SqlParameter("@newsID", SqlDbType.Int));
                com.Parameters["@status"].Value = "Delete";
                com.Parameters["@newsID"].Value = newsid;
                sqlda = new SqlDataAdapter(com);
                ds = new DataSet();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
                con.Dispose();
                com.Dispose();
                sqlda.Dispose();
                ds.Dispose();
            }
        }
        
        /// <summary>
        /// Calls DeleteSection on the access object, binds the table it returns into the grid, and
        /// then reports true. The result is true whenever no exception occurs; a failure throws
        /// instead of returning false.
        /// </summary>
        public bool DeleteSection(GridView gv, int sectionId)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.DeleteSection(sectionId);
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
            return true;
        }
        /// <summary>
        /// Binds the students of one class and one section into the grid; the parameterless
        /// overload below binds whatever getStudentList returns without those filters.
        /// </summary>
        public void FillStudentList(GridView gv, int classid, int sectionid)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.getStudentList(classid, sectionid);
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        /// <summary>
        /// Binds the full student list from the parameterless getStudentList into the grid.
        /// </summary>
        public void FillStudentList(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.getStudentList();
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        /// <summary>
        /// Binds into a Repeater rather than a GridView; clid is passed unchanged to
        /// getStudentInformation.
        /// </summary>
        public void FillStudentInformation(Repeater rp, int clid)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.getStudentInformation(clid);
                rp.DataSource = dt;
                rp.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        /// <summary>
        /// Returns the exam-mark table for one class, section and exam without binding it; the
        /// overload below adds a student id.
        /// </summary>
        public DataTable FillExamMark(int classid, int sectionid, int examid)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.ExamMark(classid, sectionid, examid);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        /// <summary>
        /// Same as the overload above with a student id added, which is passed on to the
        /// four-argument ExamMark.
        /// </summary>
        public DataTable FillExamMark(int classid, int sectionid, int examid,int stdId)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.ExamMark(classid, sectionid, examid, stdId);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        /// <summary>
        /// Returns the mark sheet for one student in one exam as a bare DataTable; the caller
        /// decides where to show it.
        /// </summary>
        public DataTable FillExamMarkSheet( int studentId, int examId)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.ExamMarkSheet(studentId, examId);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        /// <summary>
        /// Binds the student categories from getStudentCategoryList into the grid.
        /// </summary>
        public void FillStudentCategoryList(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.getStudentCategoryList();
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        /// <summary>
        /// Binds the students of the category with id Cid into the grid.
        /// </summary>
        public void FillStudentListCatagoryWise(GridView gv, int Cid)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.getStudentListCategoryWise(Cid);
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        /// <summary>
        /// Binds the guardians for one class and section into the grid.
        /// </summary>
        public void FillGuardianList(GridView gv, int classid, int sectionid)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetGuardianList(classid, sectionid);
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        /// <summary>
        /// Binds every guardian returned by GetAllGuardian into the grid.
        /// </summary>
        public void FillAllGuardian(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetAllGuardian();
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Binds the guardian rows from GetAllGuardianForNotification into the grid.
        /// </summary>
        public void FillAllGuardianForNotification(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetAllGuardianForNotification();
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        
        /// <summary>
        /// Binds the employee list from getEmployeeList into the grid.
        /// </summary>
        public void FillEmployeeList(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.getEmployeeList();
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Binds the teacher rows from GetTeacherListForNotification into the grid.
        /// </summary>
        public void FillTeacherListForNotification(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetTeacherListForNotification();
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Binds the course list from getCourseList into the grid.
        /// </summary>
        public void FillCourseList(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.getCourseList();
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        /// <summary>
        /// Binds the rows getBatchList returns for the given batch id into the grid.
        /// </summary>
        public void FillBatchList(GridView gv, int batchid)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.getBatchList(batchid);
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Binds the rows from GetNotificationRecipientAll into the grid.
        /// </summary>
        public void FillNotificationRecipientAll(GridView gv)
        {
            try
            {
                dt = new DataTable();
                dt = blGridViewInfo.GetNotificationRecipientAll();
                gv.DataSource = dt;
                gv.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
            }
        }
        /// <summary>
        /// Looks up records by mobile number, shows them in the grid and reports whether any
        /// matched. A number with no match leaves an empty grid and returns false; two matching
        /// rows fill the grid and return true.
        /// </summary>
        public bool SearchByMobileNum(GridView gdv, string MobileNum)
        {
            // Uses its own access object and a local table, so this method does not touch the
            // shared dt field and does not dispose the table it binds.
            GridViewInfoAccess objGridInfoAccess = new GridViewInfoAccess();
            bool hasData = false;
            try
            {
                DataTable dt = new DataTable();
                dt = objGridInfoAccess.SearchByMobileNum(MobileNum);
                // Binding null first clears rows left by an earlier search, so a search with no
                // match does not leave old results on screen.
                gdv.DataSource = null;
                gdv.DataBind();
                // The grid is bound to the results only when at least one row came back, and that
                // is the only path that sets hasData to true.
                if (dt.Rows.Count > 0)
                {
                    gdv.DataSource = dt;
                    gdv.DataBind();
                    hasData = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return hasData;
        }

    }
}
