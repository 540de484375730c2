/*
 * Read-only list queries: every public member hands a fixed procedure name, plus any arguments as
 * name/value pairs, to the static Read. Read turns the pairs into a Hashtable of parameters, runs
 * the procedure through a new SqlHelper and loads the returned rows into a fresh DataTable. The
 * login page calls Read directly too. No state survives a call, so the members can be called in
 * any order.
 */
using System;
using System.Collections;
using System.Data;
using POS.DLL.DAL;

namespace POS.BLL
{
    /// <summary>
    /// The lists behind GridViewListAll: each member runs one stored procedure through its own
    /// SqlHelper and returns the rows as a DataTable. The school members are kept for
    /// GridViewListAll; no page of this program reaches them and the schema holds none of their
    /// procedures.
    /// </summary>
    public class GridViewInfoAccess
    {
        /// <summary>
        /// Members without arguments call Read with an empty params array, so the procedure gets an
        /// empty parameter table.
        /// </summary>
        public DataTable GetCategoryAccess() { return Read("sp_GetCategoryList"); }
        public DataTable GetSellsProductAccess() { return Read("sp_GetSellsProductList"); }
        public DataTable GetProductAccess() { return Read("sp_GetProductList"); }
        public DataTable GetCustomerAccess() { return Read("sp_GetCustomerList"); }
        public DataTable GetCustomersOrderAccess() { return Read("sp_GetCustomersOrderList"); }
        public DataTable GetOrderDetailedAccess() { return Read("sp_GetOrderDetailedList"); }
        public DataTable GetOrderAccess() { return Read("sp_GetOrderList"); }
        /// <summary>
        /// LoadGVProduct and GetCategoryWiseShowAccess send the same CategoryID parameter, but to
        /// two different procedures.
        /// </summary>
        public DataTable LoadGVProduct(int categoryID) { return Read("sp_GetCategoryWiseStock", "CategoryID", categoryID); }
        public DataTable GetCategoryWiseShowAccess(int categoryID) { return Read("sp_GetCategoryWiseProductList", "CategoryID", categoryID); }

        public DataTable GetClassInfo() { return Read("sp_GetAllClassInfo"); }
        public DataTable GetAllSection(int classID) { return Read("sp_GetAllSection", "classID", classID); }
        /// <summary>
        /// Although named for a delete, this goes through Read like the lists, so it returns
        /// whatever rows the procedure gives back, as a DataTable.
        /// </summary>
        public DataTable DeleteSection(int sectionID) { return Read("sp_DeleteSection", "sectionID", sectionID); }
        public DataTable getStudentList() { return Read("sp_showStudentsList"); }
        /// <summary>
        /// This overload runs the same procedure as the one above but adds classID and sectionID;
        /// the one above sends no parameters at all.
        /// </summary>
        public DataTable getStudentList(int classID, int sectionID) { return Read("sp_showStudentsList", "classID", classID, "sectionID", sectionID); }
        public DataTable getStudentInformation(int classID) { return Read("sp_StudentInformation", "classID", classID); }
        public DataTable ExamMark(int classID, int sectionID, int examID) { return Read("sp_ExamMark", "classID", classID, "sectionID", sectionID, "examID", examID); }
        public DataTable ExamMark(int classID, int sectionID, int examID, int studentID) { return Read("sp_ExamMark", "classID", classID, "sectionID", sectionID, "examID", examID, "studentID", studentID); }
        public DataTable ExamMarkSheet(int studentID, int examID) { return Read("sp_ExamMarkSheet", "studentID", studentID, "examID", examID); }
        public DataTable getStudentCategoryList() { return Read("sp_StudentCategoryList"); }
        public DataTable getStudentListCategoryWise(int categoryID) { return Read("sp_StudentListCategoryWise", "categoryID", categoryID); }
        public DataTable GetGuardianList(int classID, int sectionID) { return Read("sp_GuardianList", "classID", classID, "sectionID", sectionID); }
        public DataTable GetAllGuardian() { return Read("sp_GuardianList"); }
        public DataTable GetAllGuardianForNotification() { return Read("sp_GuardianListForNotification"); }
        public DataTable getEmployeeList() { return Read("sp_EmployeeList"); }
        public DataTable GetTeacherListForNotification() { return Read("sp_TeacherListForNotification"); }
        public DataTable getCourseList() { return Read("sp_CourseList"); }
        public DataTable getBatchList(int batchID) { return Read("sp_BatchList", "batchID", batchID); }
        public DataTable GetNotificationRecipientAll() { return Read("sp_NotificationRecipientAll"); }
        public DataTable SearchByMobileNum(string mobileNum) { return Read("sp_SearchByMobileNum", "MobileNum", mobileNum); }

        /// <summary>
        /// Runs the procedure with the given parameter names and values, taken in pairs; the other
        /// BLL classes read their lists through it too.
        /// </summary>
        internal static DataTable Read(string procedureName, params object[] nameValues)
        {
            DataTable dt = new DataTable();
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();
                // Steps through the pairs two at a time: ("classID", 3, "sectionID", 5) adds
                // classID=3 at i=0 and sectionID=5 at i=2. An odd count throws
                // IndexOutOfRangeException when it reads the missing value. A repeated name makes
                // Hashtable.Add throw ArgumentException. Both happen before the procedure runs.
                for (int i = 0; i < nameValues.Length; i += 2)
                    ht.Add(nameValues[i], nameValues[i + 1]);
                // Load reads all the rows from the reader here, before the finally block disposes
                // the helper.
                dt.Load(sh.ExecuteDataReader(procedureName, ht));
            }
            catch (Exception ex)
            {
                // Failures from building parameters, running the procedure or loading rows all
                // reach the caller; no empty table is returned on error.
                throw ex;
            }
            finally
            {
                sh.Dispose();
            }
            return dt;
        }
    }
}
