/*
 * Reads lookup rows from the database, mostly an id column paired with a display name, with one
 * query per public method. Each method builds one SQL text: a fixed SELECT on a table, a SELECT on
 * a view, or a bare stored-procedure name. It runs that text through its own new SqlHelper and
 * returns the resulting DataTable. The class keeps no fields, so the methods share no state and
 * can be called in any order. Every method uses the same try/catch/finally shape and disposes its
 * helper in finally. Filtered methods put int ids straight into the text; the one string filter
 * has its quotes doubled first.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using POS.DLL.DAL;
using System.Web.UI.WebControls;
using System.Web.UI;


namespace POS.BLL
{
    /// <summary>
    /// Stateless container of query methods: every method creates and disposes its own SqlHelper,
    /// so one instance can serve any number of calls and nothing carries over between them.
    /// </summary>
    public class DropDownAccess
    {
        // Constructor
        public DropDownAccess()
        {

        }
        /// <summary>
        /// Returns gradeId and gradeName for every row of grade; with no ORDER BY, SQL Server gives
        /// no fixed row order.
        /// </summary>
        public DataTable gradeList()
        {
            // A fresh helper per call, disposed in finally whether the query returns or throws, so
            // each call releases only the helper it created.
            SqlHelper acess = new SqlHelper();
            // Starting dt as an empty table rather than null lets the dt.Dispose() in finally run
            // without a null reference when the query throws before dt is reassigned.
            DataTable dt = new DataTable();


            try
            {
                // string.Format with no arguments returns the text unchanged because it holds no
                // braces; the same holds for every other fixed query in this class.
                string SQL01 = string.Format(@"SELECT gradeId,gradeName from grade");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Same shape as gradeList, reading newsID and newsTitle from every row of news.
        /// </summary>
        public DataTable NewsTitle()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select newsID,newsTitle from news");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Reads SchoolInfoTitleID and SchoolInfoTitle from SchoolInformationTitle, all rows,
        /// unordered.
        /// </summary>
        public DataTable SchoolInformationTitle()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select SchoolInfoTitleID,SchoolInfoTitle from SchoolInformationTitle");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Sends only the procedure name sp_GetAllUserRoll with no arguments, so the procedure's
        /// own result set decides which columns the returned table has.
        /// </summary>
        public DataTable AllUser()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"sp_GetAllUserRoll");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Like AllUser, passes just the name sp_configurations and no arguments; the columns come
        /// from whatever that procedure selects.
        /// </summary>
        public DataTable ConfigurerationList()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"sp_configurations");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Returns studentID and StudentName from Vw_StudentList for one class and one section
        /// together.
        /// </summary>
        public DataTable AllStudent(int classid,int sectionid)
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                // With classid 3 and sectionid 2 the text ends in where classID=3 AND sectionID=2.
                // Both conditions must hold, so a section id that belongs to another class yields
                // an empty table.
                string SQL01 = string.Format(@"select studentID,StudentName from dbo.Vw_StudentList where classID={0} AND sectionID={1}",classid,sectionid);
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Runs the procedure sp_GetAllCategoryInfo by name with no arguments and returns its
        /// result set.
        /// </summary>
        public DataTable GetAllCategoryInfo()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                string SQL01 = string.Format("sp_GetAllCategoryInfo");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }

        /// <summary>
        /// Select * means the returned columns are whatever vw_ShowCity defines, so a change to the
        /// view changes this table's shape.
        /// </summary>
        public DataTable GetAllCityInfo()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                string SQL01 = string.Format("Select * from vw_ShowCity");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }

        /// <summary>
        /// ORDER BY CustomerID DESC puts the largest CustomerID first, for example 12 before 9
        /// before 3.
        /// </summary>
        public DataTable GetAllCompanyNameInfo()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                string SQL01 = string.Format("Select * from vw_ShowCompanyName ORDER BY CustomerID DESC");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }
        /// <summary>
        /// Rows from vw_ShowLayerName come back in ascending LayerID order, for example 1, 2, 5.
        /// </summary>
        public DataTable GetAllLayerNameInfo()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                string SQL01 = string.Format("Select * from vw_ShowLayerName ORDER BY LayerID");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }
        /// <summary>
        /// Rows are sorted by UnitName, alphabetically under the database collation, so the order
        /// can differ between case-sensitive and case-insensitive collations.
        /// </summary>
        public DataTable GetAllUnitNameInfo()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                string SQL01 = string.Format("Select * from vw_ShowUnitName ORDER BY UnitName");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }

        /// <summary>
        /// ORDER BY CustomersOrderID DESC lists the highest order id first; all view columns are
        /// returned.
        /// </summary>
        public DataTable GetAllDetailedOrderNoInfo()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                string SQL01 = string.Format("Select * from vw_ShowOrderNo ORDER BY CustomersOrderID DESC");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }

        /// <summary>
        /// Reads every column of vw_ShowCountry, unordered, unlike countryList, which reads the
        /// countries table directly.
        /// </summary>
        public DataTable GetAllCountryInfo()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                string SQL01 = string.Format("Select * from vw_ShowCountry");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }
        /// <summary>
        /// Selects OrderNo before OrderID, so OrderNo is column 0, and sorts by OrderNo descending,
        /// which compares as text or number according to that column's SQL type.
        /// </summary>
        public DataTable GetAllOrderInfo()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                string SQL01 = string.Format("Select OrderNo,OrderID from vw_OrderList ORDER BY OrderNo DESC");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }
        /// <summary>
        /// Returns every column of vw_CategoryWiseProducts for one CategoryID.
        /// </summary>
        public DataTable GetCategoryWiseProductsInfo(int categoryID)
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                // The int is concatenated first, so categoryID 7 gives Where CategoryID=7 and -1
                // gives Where CategoryID=-1. That result then serves as the format string, and
                // Format leaves it unchanged because digits and a minus sign contain no braces.
                string SQL01 = string.Format("Select * from vw_CategoryWiseProducts Where CategoryID=" + categoryID);
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }
        /// <summary>
        /// Same pattern as GetCategoryWiseProductsInfo, filtering vw_GetProductsWiseProductCode on
        /// ProductsID.
        /// </summary>
        public DataTable GetProductsWiseProductCodeInfo(int ProductsID)
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                // ProductsID 15 produces Where ProductsID=15; an id with no match returns a table
                // with the view's columns and no rows.
                string SQL01 = string.Format("Select * from vw_GetProductsWiseProductCode Where ProductsID=" + ProductsID);
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }
        /// <summary>
        /// Filters vw_GetProductCodeWisePOOrder by a text product code, the only string filter in
        /// this class.
        /// </summary>
        public DataTable GetProductCodeWisePOOrderInfo(string productCode)
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                // A null code becomes an empty string, so the query then matches rows whose
                // productCode is exactly ''. Each single quote is doubled, so AB'1 becomes AB''1,
                // which SQL reads back as AB'1 inside the literal.
                string safeProductCode = (productCode ?? string.Empty).Replace("'", "''");
                // Plain concatenation with no string.Format, so braces in the code need no
                // escaping. For example AB'1 yields Where productCode='AB''1'.
                string SQL01 = "Select * from vw_GetProductCodeWisePOOrder Where productCode='" + safeProductCode + "'";
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }
        /// <summary>
        /// Sends the same sp_GetAllCategoryInfo text as GetAllCategoryInfo, so both methods return
        /// identical tables for the same data.
        /// </summary>
        public DataTable GetAllCategoryWiseProductInfo()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                string SQL01 = string.Format("sp_GetAllCategoryInfo");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }
        /// <summary>
        /// Runs the procedure sp_GetddlCategoryInfo by name with no arguments.
        /// </summary>
        public DataTable GetDDLCategoryInfo()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                string SQL01 = string.Format("sp_GetddlCategoryInfo");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }
        /// <summary>
        /// Returns whatever sp_GetAllClassInfo selects; ListCourse reads classInfo directly
        /// instead.
        /// </summary>
        public DataTable AllClass()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();

            try
            {
                string SQL01 = string.Format("sp_GetAllClassInfo");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }

        /// <summary>
        /// Returns guardianID plus a computed guardianName from dbo.guardians.
        /// </summary>
        public DataTable GuardianList()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                // The + operator joins first name, a space and last name, so 'A' and 'B' give 'A
                // B'. Under SQL Server's default null handling, a NULL first or last name makes
                // the whole guardianName NULL.
                string SQL01 = string.Format(@"select guardianID,guardianFirstName+' '+guardianLastName as guardianName from dbo.guardians");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }

         /// <summary>
         /// Overload that limits sections to one class; the parameterless AllSection returns
         /// sections of every class.
         /// </summary>
         public DataTable AllSection(int classid)
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                // classid 4 produces Where classID=4; only sectionID and section_name are
                // returned, not the class id.
                string SQL01 = string.Format(@"SELECT sectionID,section_name from section Where classID={0}",classid);
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
         /// <summary>
         /// Same columns as the filtered overload but with no WHERE, so sections from all classes
         /// come back together and names may repeat across classes.
         /// </summary>
         public DataTable AllSection()
         {
             SqlHelper acess = new SqlHelper();
             DataTable dt = new DataTable();


             try
             {
                 string SQL01 = string.Format(@"SELECT sectionID,section_name from section");
                 dt = acess.ExecuteSqlQueryDataTable(SQL01);
                 return dt;

             }
             catch (Exception ex)
             {
                 throw ex;
             }
             finally
             {
                 dt.Dispose();
                 acess.Dispose();
             }

         }

        /// <summary>
        /// Reads examID and examName from exam, every row, unordered.
        /// </summary>
        public DataTable ExamCtegoryList()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 =string.Format(@"SELECT examID,examName from exam");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }

        /// <summary>
        /// Reads countryID and country_name from the countries table; the trailing space inside the
        /// SQL text has no effect.
        /// </summary>
        public DataTable countryList()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select countryID,country_name from countries ");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }

        /// <summary>
        /// Returns nationalityID and nationality_name for every row of nationality.
        /// </summary>
        public DataTable NationalityList()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select nationalityID,nationality_name from nationality");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }

        /// <summary>
        /// Reads bloodGroupID and bloodGroupName from the table named bloodGoup, spelled as the
        /// query has it.
        /// </summary>
        public DataTable BloodGroupList()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select bloodGroupID,bloodGroupName from bloodGoup");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Returns one id and one combined label per batch.
        /// </summary>
        public DataTable BatchList()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                // The inner query joins batches to courses on course_id and labels each row
                // course_name + '-' + batch name. A course Math with batch A gives 'Math-A'. The
                // inner join drops batches with no matching course, and a NULL in either name
                // makes the label NULL. The outer SELECT from derived table ss just picks id and
                // Batch.
                string SQL01 = string.Format(@"SELECT id,Batch FROM (
                        SELECT    batches.id, dbo.courses.course_name+'-'+dbo.batches.name Batch
                        FROM         dbo.courses INNER JOIN
                      dbo.batches ON dbo.courses.id = dbo.batches.course_id) ss");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }

        /// <summary>
        /// Returns id and name for every row of student_categories.
        /// </summary>
        public DataTable StudentCatagory()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select id,name from student_categories ");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Reads relationID and relationName from dbo.relationGuardian.
        /// </summary>
        public DataTable RelationName()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select relationID,relationName from dbo.relationGuardian");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }

        /// <summary>
        /// Returns a single-column table holding every studentID in students.
        /// </summary>
        public DataTable AddmissionNo()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select studentID from students");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }

        /// <summary>
        /// Returns empGradeID and gradeName from employee_grades.
        /// </summary>
        public DataTable EmployeeGradeList()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select empGradeID,gradeName from employee_grades");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Returns id and name for every employee department row.
        /// </summary>
        public DataTable EmployeeDepartmentList()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select id,name from employee_departments");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Reads id and name from employee_positions; the double space in the SQL text is harmless.
        /// </summary>
        public DataTable EmployeePosition()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select id,name from  employee_positions");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }

        /// <summary>
        /// Returns all columns of dbo.employeeDesignation.
        /// </summary>
        public DataTable EmployeeDesignation()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                // The SQL parser reads *from as * followed by FROM, so no space is needed.
                string SQL01 = string.Format(@"select *from dbo.employeeDesignation");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Returns employeeID and a display name built from up to three name parts.
        /// </summary>
        public DataTable EmployeeName()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            // First 'A', middle NULL and last 'B' give 'A B'; with middle 'M' the result is 'A M
            // B'. A NULL first or last name still makes employeeName NULL.
            try
            {
                // Three name parts are joined with spaces; a NULL middle_name is left out.
                string SQL01 = string.Format(@"select employeeID,first_name+' '+ISNULL(middle_name+' ','')+last_name as employeeName from employees");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Reads classID and class_name straight from classInfo, while AllClass goes through a
        /// stored procedure.
        /// </summary>
        public DataTable ListCourse()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select classID,class_name from classInfo");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Overload that filters dbo.subjects by class; the parameterless ListSubject reads
        /// dbo.subject_name instead.
        /// </summary>
        public DataTable ListSubject(int id)
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                // id 5 gives where classID=5; a class with no subjects returns an empty table.
                string SQL01 = string.Format(@"SELECT subjectID,subjectName FROM dbo.subjects where classID={0}",id);
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Returns period_id and period_name for every row of period.
        /// </summary>
        public DataTable ListPeriod()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"SELECT period_id,period_name FROM period");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }



        /// <summary>
        /// Returns id and time rows from class_time for one class.
        /// </summary>
        public DataTable ListTime(int tid)
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                // tid 2 produces where class_id=2; only rows whose class_id equals the argument
                // are returned.
                string SQL01 = string.Format(@"SELECT id,time FROM class_time where class_id={0}",tid);
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Returns id and first_name of employees.
        /// </summary>
        public DataTable ListTeacherEmployee()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                // Only rows with employee_category_id equal to 1 are kept. Only the first name is
                // selected, so two such employees sharing a first name show the same text and
                // differ only by id.
                string SQL01 = string.Format(@"select id,first_name from employees where employee_category_id=1");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }

        /// <summary>
        /// Takes no class id and reads id and name from dbo.subject_name, a different table from
        /// the overload that takes an id.
        /// </summary>
        public DataTable ListSubject()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"SELECT id,name FROM dbo.subject_name");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Returns day_id and day_name from dbo.week_days, unordered because the query has no ORDER
        /// BY.
        /// </summary>
        public DataTable Day()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"SELECT day_id,day_name FROM dbo.week_days");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }

        }
        /// <summary>
        /// Reads ReceipentsTypeID and ReceipentsTypeName, spelled as the table defines them, for
        /// every recipient type row.
        /// </summary>
        public DataTable RecipientAll()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select ReceipentsTypeID,ReceipentsTypeName from GalrobexBDNotificationRecipientsType");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }


        /// <summary>
        /// Returns NotificationEventTypeID and NotificationEventName for every notification event
        /// type row.
        /// </summary>
        public DataTable GetNotificationEvent()
        {
            SqlHelper acess = new SqlHelper();
            DataTable dt = new DataTable();


            try
            {
                string SQL01 = string.Format(@"select NotificationEventTypeID,NotificationEventName from GalrobexBDNotificationEventType");
                dt = acess.ExecuteSqlQueryDataTable(SQL01);
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt.Dispose();
                acess.Dispose();
            }
        }
    }
}
