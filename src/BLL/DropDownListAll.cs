/*
 * Fills ASP.NET DropDownList controls with lookup rows. Each public method asks the DropDownAccess
 * object held in a field for a DataTable, points the list's DataValueField and DataTextField at
 * two of its columns, binds, and often adds a placeholder item. There are two placeholder styles.
 * One inserts a ListItem with value "0" after DataBind. The other clears the list and inserts a
 * text-only item before DataBind. Methods that assign the dt field overwrite whatever an earlier
 * call left there, and many of them dispose that table in a finally block once binding is done.
 */
using System;
using System.Web.UI.WebControls;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;


namespace POS.BLL
{
    /// <summary>
    /// Holds one data-access object and one DataTable per instance. The fill methods do not depend
    /// on each other, so they can be called in any order, but each call that uses the field
    /// replaces the table the previous one left.
    /// </summary>
    public class DropDownListAll
    {
        /// <summary>
        /// Created with the instance and reused by every method; all rows reach the lists through
        /// this object's query methods.
        /// </summary>
        DropDownAccess blDropDownAccess = new DropDownAccess();

        /// <summary>
        /// Scratch table reassigned by most methods. Methods that declare a local dt shadow it and
        /// leave this field unchanged. It starts as an empty table.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Nothing to set up; both fields are initialized at their declarations.
        /// </summary>
        public DropDownListAll()
        {

        }

        /// <summary>
        /// Binds gradeId as value and gradeName as text, then puts "--Please Select--" with value
        /// "0" at index 0. The insert must follow DataBind: with the default AppendDataBoundItems
        /// of false, binding clears Items first and would drop an item added earlier. Column names
        /// are plain strings checked only at bind time, and a name missing from the returned table
        /// makes DataBind throw.
        /// </summary>
        public void fillGrade(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.gradeList();
                ddl.DataSource = dt;
                ddl.DataValueField = "gradeId";
                ddl.DataTextField = "gradeName";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
            }
            catch (Exception ex)
            {
                // throw ex rethrows the same exception object, but its reported stack trace then
                // starts in this method rather than in the data-access call.
                throw ex;
            }
        }


        /// <summary>
        /// Binds userRoleID and userRole with no placeholder, so after a fresh bind the first role
        /// row is the selected item.
        /// </summary>
        public void FillUserRoll(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.AllUser();
                ddl.DataSource = dt;
                ddl.DataValueField = "userRoleID";
                ddl.DataTextField = "userRole";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Declares its own local dt, so the class field is left as it was. Value is newsID and
        /// text is newsTitle, with a "0" placeholder added after binding.
        /// </summary>
        public void FillNewsTitle(DropDownList ddl)
        {
            try
            {
                DataTable dt = new DataTable();
                dt = blDropDownAccess.NewsTitle();
                ddl.DataSource = dt;
                ddl.DataValueField = "newsID";
                ddl.DataTextField = "newsTitle";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select news title--", "0"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same pattern as FillNewsTitle over SchoolInfoTitleID and SchoolInfoTitle, including the
        /// local table and the same placeholder text.
        /// </summary>
        public void FillSchoolInformationTitle(DropDownList ddl)
        {
            try
            {
                DataTable dt = new DataTable();
                dt = blDropDownAccess.SchoolInformationTitle();
                ddl.DataSource = dt;
                ddl.DataValueField = "SchoolInfoTitleID";
                ddl.DataTextField = "SchoolInfoTitle";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select news title--", "0"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Binds configID and config_name through a local table and adds the "0" placeholder.
        /// </summary>
        public void fillConfigurationList(DropDownList ddl)
        {
            try
            {
                DataTable dt = new DataTable();
                dt = blDropDownAccess.ConfigurerationList();
                ddl.DataSource = dt;
                ddl.DataValueField = "configID";
                ddl.DataTextField = "config_name";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Filters students by the class and section ids, which are passed straight to the access
        /// layer; value is studentID and text is StudentName. It has no try block, so an exception
        /// from the fetch or from DataBind propagates with its original stack trace.
        /// </summary>
        public void FillStudentList(DropDownList ddl, int classid, int sectionid)
        {
            DataTable dt = new DataTable();
            dt = blDropDownAccess.AllStudent(classid, sectionid);
            ddl.DataSource = dt;
            ddl.DataValueField = "studentID";
            ddl.DataTextField = "StudentName";
            ddl.DataBind();
            ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
        }
        /// <summary>
        /// Uses the second placeholder style: clear, insert text, then bind. Items.Insert(int,
        /// string) builds a ListItem whose value equals its text, so the placeholder's
        /// SelectedValue is "Select Category Item", not "0". The placeholder survives DataBind only
        /// when the control has AppendDataBoundItems set to true. In that case the Clear keeps
        /// repeated calls from stacking rows: without it, a second call would leave two
        /// placeholders and two copies of each category.
        /// </summary>
        public void GetCategoryInfo(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.GetAllCategoryInfo();

                ddl.Items.Clear();
                ddl.Items.Insert(0, "Select Category Item");
                ddl.DataSource = dt;
                ddl.DataValueField = "CategoryID";
                ddl.DataTextField = "CategoryName";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same clear-insert-bind sequence as GetCategoryInfo, with CityID as value and Name as
        /// text.
        /// </summary>
        public void GetCityInfo(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.GetAllCityInfo();

                ddl.Items.Clear();
                ddl.Items.Insert(0, "Select City Name");
                ddl.DataSource = dt;
                ddl.DataValueField = "CityID";
                ddl.DataTextField = "Name";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Clears and binds without any placeholder, using CustomerID as value and CompanyName as
        /// text, so the first company row ends up selected.
        /// </summary>
        public void GetCompanyNameInfo(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.GetAllCompanyNameInfo();

                ddl.Items.Clear();
                ddl.DataSource = dt;
                ddl.DataValueField = "CustomerID";
                ddl.DataTextField = "CompanyName";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Clear-insert-bind over LayerID and LayerName, with a text-valued placeholder.
        /// </summary>
        public void GetLayerNameInfo(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.GetAllLayerNameInfo();

                ddl.Items.Clear();
                ddl.Items.Insert(0, "Select Layer Name");
                ddl.DataSource = dt;
                ddl.DataValueField = "LayerID";
                ddl.DataTextField = "LayerName";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Clear-insert-bind over UnitID and UnitName, with a text-valued placeholder.
        /// </summary>
        public void GetUnitInfo(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.GetAllUnitNameInfo();

                ddl.Items.Clear();
                ddl.Items.Insert(0, "Select Unit");
                ddl.DataSource = dt;
                ddl.DataValueField = "UnitID";
                ddl.DataTextField = "UnitName";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Value is CustomersOrderID while the text shows OrderNo. Callers read the id through
        /// SelectedValue and the order number through SelectedItem.Text.
        /// </summary>
        public void GetDetailedOrderNoInfo(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.GetAllDetailedOrderNoInfo();

                ddl.Items.Clear();
                ddl.Items.Insert(0, "Select OrderNo");
                ddl.DataSource = dt;
                ddl.DataValueField = "CustomersOrderID";
                ddl.DataTextField = "OrderNo";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Clear-insert-bind over CountryID and Name. fillCountry further down fills a country list
        /// from a different query, with countryID and country_name and no placeholder.
        /// </summary>
        public void GetCountryInfo(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.GetAllCountryInfo();

                ddl.Items.Clear();
                ddl.Items.Insert(0, "Select Country Name");
                ddl.DataSource = dt;
                ddl.DataValueField = "CountryID";
                ddl.DataTextField = "Name";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Value is OrderID and text is OrderNo, with a text-valued placeholder as in
        /// GetCategoryInfo.
        /// </summary>
        public void GetOrderInfo(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.GetAllOrderInfo();

                ddl.Items.Clear();
                ddl.Items.Insert(0, "Select Category Item");
                ddl.DataSource = dt;
                ddl.DataValueField = "OrderID";
                ddl.DataTextField = "OrderNo";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Products are filtered by the categoryID argument, which the caller must already have as
        /// an int. A text-valued placeholder such as "Select Category Item" does not parse as a
        /// number. Clearing first drops products left from a previously chosen category.
        /// </summary>
        public void GetCategoryWiseProducts(DropDownList ddl, int categoryID)
        {
            try
            {
                dt = blDropDownAccess.GetCategoryWiseProductsInfo(categoryID);

                ddl.Items.Clear();
                ddl.Items.Insert(0, "Select Product Item");
                ddl.DataSource = dt;
                ddl.DataValueField = "ProductsID";
                ddl.DataTextField = "ProductsName";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads product codes for one ProductsID, with ProductDetailID as value and ProductCode as
        /// text. The Clear keeps codes from a previously chosen product from lingering when the
        /// product changes.
        /// </summary>
        public void GetProductsWiseProductCode(DropDownList ddl, int ProductsID)
        {
            try
            {
                dt = blDropDownAccess.GetProductsWiseProductCodeInfo(ProductsID);

                ddl.Items.Clear();
                ddl.Items.Insert(0, "Select Product Item");
                ddl.DataSource = dt;
                ddl.DataValueField = "ProductDetailID";
                ddl.DataTextField = "ProductCode";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes a product code string rather than an id and binds PurchaseOrderNo as both value
        /// and text, so SelectedValue and SelectedItem.Text are identical.
        /// </summary>
        public void GetProductCodeWisePOOrder(DropDownList ddl, string productCode)
        {
            try
            {
                dt = blDropDownAccess.GetProductCodeWisePOOrderInfo(productCode);

                ddl.Items.Clear();
                ddl.Items.Insert(0, "Select Product Item");
                ddl.DataSource = dt;
                ddl.DataValueField = "PurchaseOrderNo";
                ddl.DataTextField = "PurchaseOrderNo";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }






        /// <summary>
        /// Same columns and placeholder as GetCategoryInfo, but fed by GetDDLCategoryInfo, a
        /// separate query in the access layer.
        /// </summary>
        public void GetCategoryddlInfo(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.GetDDLCategoryInfo();

                ddl.Items.Clear();
                ddl.Items.Insert(0, "Select Category Item");
                ddl.DataSource = dt;
                ddl.DataValueField = "CategoryID";
                ddl.DataTextField = "CategoryName";
                ddl.DataBind();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




        /// <summary>
        /// Loads the sections of one class, filtered by classid; the parameterless overload below
        /// binds the same columns over all sections. The table is disposed in finally after
        /// DataBind has copied each row into a ListItem, so the list keeps its items. If the fetch
        /// throws, dt still refers to the previous table, and that one is disposed instead.
        /// </summary>
        public void fillAllSection(DropDownList ddl, int classid)
        {
            try
            {
                dt = blDropDownAccess.AllSection(classid);
                ddl.DataSource = dt;
                ddl.DataValueField = "sectionID";
                ddl.DataTextField = "section_name";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// Unfiltered counterpart of the overload above, with the same columns, placeholder and
        /// disposal.
        /// </summary>
        public void fillAllSection(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.AllSection();
                ddl.DataSource = dt;
                ddl.DataValueField = "sectionID";
                ddl.DataTextField = "section_name";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// Binds examID and examName with the "0" placeholder, then disposes the table.
        /// </summary>
        public void fillExamCategoryList(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.ExamCtegoryList();
                ddl.DataSource = dt;
                ddl.DataValueField = "examID";
                ddl.DataTextField = "examName";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// Has no placeholder, so the first country row is preselected. Its columns are countryID
        /// and country_name, unlike GetCountryInfo's CountryID and Name.
        /// </summary>
        public void fillCountry(DropDownList ddl)
        {
            try
            {
                 dt = blDropDownAccess.countryList();
                 ddl.DataSource = dt;
                 ddl.DataValueField = "countryID";
                 ddl.DataTextField = "country_name";
                 ddl.DataBind();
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
        /// Binds nationalityID and nationality_name with no placeholder, so the first nationality
        /// is preselected.
        /// </summary>
        public void FillNationality(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.NationalityList();
                ddl.DataSource = dt;
                ddl.DataValueField = "nationalityID";
                ddl.DataTextField = "nationality_name";
                ddl.DataBind();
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
        /// Binds bloodGroupID and bloodGroupName with no placeholder, then disposes the table.
        /// </summary>
        public void FillBloodGroup(DropDownList ddl)
        {
            ListItem li = new ListItem();
            try
            {
                dt = blDropDownAccess.BloodGroupList();
                ddl.DataSource = dt;
                ddl.DataValueField = "bloodGroupID";
                ddl.DataTextField = "bloodGroupName";
                ddl.DataBind();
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
        /// Value column is id and text is Batch; the "0" placeholder is added after binding.
        /// </summary>
        public void fillBatch(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.BatchList();
                ddl.DataSource = dt;
                ddl.DataValueField = "id";
                ddl.DataTextField = "Batch";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// Binds period_id and period_name, adds the "0" placeholder, then disposes the table.
        /// </summary>
        public void FillPeriod(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.ListPeriod();
                ddl.DataSource = dt;
                ddl.DataValueField = "period_id";
                ddl.DataTextField = "period_name";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// The id argument is passed to ListTime to filter rows; value is id and text is time, with
        /// the "0" placeholder.
        /// </summary>
        public void FillTime(DropDownList ddl, int id)
        {
            try
            {
                dt = blDropDownAccess.ListTime(id);
                ddl.DataSource = dt;
                ddl.DataValueField = "id";
                ddl.DataTextField = "time";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// Loads the subjects for one class using subjectID and subjectName. The parameterless
        /// overload binds different columns, id and name, so the SelectedValue each leaves behind
        /// comes from a different column.
        /// </summary>
        public void fillSubject(DropDownList ddl, int classId)
        {
            try
            {
                dt = blDropDownAccess.ListSubject(classId);
                ddl.DataSource = dt;
                ddl.DataValueField = "subjectID";
                ddl.DataTextField = "subjectName";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Pleasse Select--", "0"));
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
        /// Binds guardianID and guardianName with no placeholder, so a guardian is preselected
        /// after binding.
        /// </summary>
        public void FillGuardiansList(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.GuardianList();
                ddl.DataSource = dt;
                ddl.DataValueField = "guardianID";
                ddl.DataTextField = "guardianName";
                ddl.DataBind();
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
        /// Binds relationID and relationName with no placeholder, then disposes the table.
        /// </summary>
        public void FillGuardiansRelation(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.RelationName();
                ddl.DataSource = dt;
                ddl.DataValueField = "relationID";
                ddl.DataTextField = "relationName";
                ddl.DataBind();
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
        /// Binds columns id and Name, with the "0" placeholder.
        /// </summary>
        public void fillStudentCatagory(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.StudentCatagory();
                ddl.DataSource = dt;
                ddl.DataValueField = "id";
                ddl.DataTextField = "Name";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// Binds studentID as both value and text, so the list shows raw ids and SelectedValue
        /// equals the shown text.
        /// </summary>
        public void fillStudentAddmissionNo(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.AddmissionNo();
                ddl.DataSource = dt;
                ddl.DataValueField = "studentID";
                ddl.DataTextField = "studentID";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// Uses empGradeID as value but gradeName as text, with no placeholder.
        /// </summary>
        public void fillEmployeeGrade(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.EmployeeGradeList();
                ddl.DataSource = dt;
                ddl.DataValueField = "empGradeID";
                ddl.DataTextField = "gradeName";
                ddl.DataBind();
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
        /// Binds id and name with the "0" placeholder; fillEmployeePosition below uses the same
        /// column names over a different query.
        /// </summary>
        public void fillEmployeeDepartment(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.EmployeeDepartmentList();
                ddl.DataSource = dt;
                ddl.DataValueField = "id";
                ddl.DataTextField = "name";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// Same id and name columns and placeholder as fillEmployeeDepartment, fed by
        /// EmployeePosition.
        /// </summary>
        public void fillEmployeePosition(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.EmployeePosition();
                ddl.DataSource = dt;
                ddl.DataValueField = "id";
                ddl.DataTextField = "name";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// Binds empDesignationID and designationName with no placeholder, so the first designation
        /// is preselected.
        /// </summary>
        public void fillEmployeeDesignation(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.EmployeeDesignation();
                ddl.DataSource = dt;
                ddl.DataValueField = "empDesignationID";
                ddl.DataTextField = "designationName";
                ddl.DataBind();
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
        /// Shows only first_name as text, so two teachers with the same first name look alike in
        /// the list; only their id values tell them apart.
        /// </summary>
        public void fillTeacherEmployee(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.ListTeacherEmployee();
                ddl.DataSource = dt;
                ddl.DataValueField = "id";
                ddl.DataTextField = "first_name";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// Binds employeeID and employeeName, adds the "0" placeholder, then disposes the table.
        /// </summary>
        public void fillEmployeeName(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.EmployeeName();
                ddl.DataSource = dt;
                ddl.DataValueField = "employeeID";
                ddl.DataTextField = "employeeName";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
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
        /// Loads all subjects, bound on id and name, with a "---Pleasse Select---" placeholder
        /// whose value is "0".
        /// </summary>
        public void fillSubject(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.ListSubject();
                ddl.DataSource = dt;
                ddl.DataValueField = "id";
                ddl.DataTextField = "name";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("---Pleasse Select---", "0"));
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
        /// Binds day_id and day_name with the same three-dash placeholder and value "0".
        /// </summary>
        public void fillDay(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.Day();
                ddl.DataSource = dt;
                ddl.DataValueField = "day_id";
                ddl.DataTextField = "day_name";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("---Pleasse Select---", "0"));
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
        /// Binds ReceipentsTypeID and ReceipentsTypeName with the "0" placeholder. It has no
        /// finally, so the table stays in the field undisposed until the next call replaces it.
        /// </summary>
        public void fillRecipientAll(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.RecipientAll();
                ddl.DataSource = dt;
                ddl.DataValueField = "ReceipentsTypeID";
                ddl.DataTextField = "ReceipentsTypeName";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Binds NotificationEventTypeID and NotificationEventName with the "0" placeholder. Like
        /// fillRecipientAll, it leaves the fetched table in the field.
        /// </summary>
        public void NotificationEvent(DropDownList ddl)
        {
            try
            {
                dt = blDropDownAccess.GetNotificationEvent();
                ddl.DataSource = dt;
                ddl.DataValueField = "NotificationEventTypeID";
                ddl.DataTextField = "NotificationEventName";
                ddl.DataBind();
                ddl.Items.Insert(0, new ListItem("--Please Select--", "0"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




    }
}
