/*
 * Lists the permission codes as enum members, numbered from Users_Read at 0 to Services_Delete at
 * 97. Most areas come as a run of Read, Create, Update and Delete members. Several runs are
 * partial or in a different order, and a run's position fixes its numbers. The type has no
 * ValvaRexEnum, StringEnumConverter or DataContract attribute, so nothing declared here gives
 * Newtonsoft JSON or DataContract serialization a text form for it.
 */
using ValvaRex.Enums.Utils;
namespace ValvaRex.Enums.Services.Authentication
{
    /// <summary>
    /// Each permission carries its text code in ValvaRexValue, written as "Area.Action". The member
    /// names have no explicit numbers, so their integer values follow declaration order. Inserting
    /// or reordering members shifts every later value, so new permissions belong at the end.
    /// </summary>
    public enum TAuth
    {
        /// <summary>
        /// Value 0, so default(TAuth) and an unassigned TAuth field both read as Users_Read. Its
        /// code "Users.Read" is separate from "User.Read" on User_Read, which is value 44.
        /// </summary>
        [ValvaRexValue("Users.Read")]
        Users_Read,
        /// <summary>
        /// Agenda is declared Read, Delete, Update, Create, giving 1, 2, 3, 4. Agenda_Create is
        /// therefore 4, not 2.
        /// </summary>
        [ValvaRexValue("Agenda.Read")]
        Agenda_Read,
        [ValvaRexValue("Agenda.Delete")] 
        Agenda_Delete, 
        [ValvaRexValue("Agenda.Update")] 
        Agenda_Update, 
        [ValvaRexValue("Agenda.Create")] 
        Agenda_Create, 
        [ValvaRexValue("Account.Read")] 
        Account_Read, 
        [ValvaRexValue("Account.Create")] 
        Account_Create, 
        [ValvaRexValue("Account.Update")] 
        Account_Update, 
        [ValvaRexValue("Account.Delete")] 
        Account_Delete, 
        /// <summary>
        /// Center has only Read, Create and Update, at 9 to 11, with no Delete member, so
        /// Category_Read follows directly at 12.
        /// </summary>
        [ValvaRexValue("Center.Read")] 
        Center_Read, 
        [ValvaRexValue("Center.Create")] 
        Center_Create, 
        [ValvaRexValue("Center.Update")] 
        Center_Update, 
        [ValvaRexValue("Category.Read")] 
        Category_Read, 
        [ValvaRexValue("Category.Create")] 
        Category_Create, 
        [ValvaRexValue("Category.Update")] 
        Category_Update, 
        [ValvaRexValue("Category.Delete")] 
        Category_Delete, 
        [ValvaRexValue("Customer.Read")] 
        Customer_Read, 
        [ValvaRexValue("Customer.Create")] 
        Customer_Create, 
        [ValvaRexValue("Customer.Update")] 
        Customer_Update, 
        [ValvaRexValue("Customer.Delete")] 
        Customer_Delete, 
        /// <summary>
        /// DataExport stops at Update (20 to 22), and the Document area that follows has only Read
        /// at 23 and Delete at 24.
        /// </summary>
        [ValvaRexValue("DataExport.Read")] 
        DataExport_Read, 
        [ValvaRexValue("DataExport.Create")] 
        DataExport_Create, 
        [ValvaRexValue("DataExport.Update")] 
        DataExport_Update, 
        [ValvaRexValue("Document.Read")] 
        Document_Read, 
        [ValvaRexValue("Document.Delete")] 
        Document_Delete, 
        [ValvaRexValue("DocumentView.Read")] 
        DocumentView_Read, 
        [ValvaRexValue("DocumentView.Create")] 
        DocumentView_Create, 
        [ValvaRexValue("DocumentView.Update")] 
        DocumentView_Update, 
        [ValvaRexValue("DocumentView.Delete")] 
        DocumentView_Delete, 
        [ValvaRexValue("Dashboard.Read")] 
        Dashboard_Read, 
        [ValvaRexValue("Dashboard.Create")] 
        Dashboard_Create, 
        [ValvaRexValue("Dashboard.Update")] 
        Dashboard_Update, 
        [ValvaRexValue("Dashboard.Delete")] 
        Dashboard_Delete, 
        /// <summary>
        /// DocumentDesigner has only Read at 33 and Update at 34, and Home_Read stands alone at 35.
        /// </summary>
        [ValvaRexValue("DocumentDesigner.Read")] 
        DocumentDesigner_Read, 
        [ValvaRexValue("DocumentDesigner.Update")] 
        DocumentDesigner_Update, 
        [ValvaRexValue("Home.Read")] 
        Home_Read, 
        [ValvaRexValue("ListItems.Read")] 
        ListItems_Read, 
        [ValvaRexValue("ListItems.Create")] 
        ListItems_Create, 
        [ValvaRexValue("ListItems.Update")] 
        ListItems_Update, 
        [ValvaRexValue("ListItems.Delete")] 
        ListItems_Delete, 
        [ValvaRexValue("Product.Read")] 
        Product_Read, 
        [ValvaRexValue("Product.Create")] 
        Product_Create, 
        [ValvaRexValue("Product.Update")] 
        Product_Update, 
        [ValvaRexValue("Product.Delete")] 
        Product_Delete, 
        [ValvaRexValue("User.Read")] 
        User_Read, 
        [ValvaRexValue("User.Create")] 
        User_Create, 
        [ValvaRexValue("User.Update")] 
        User_Update, 
        [ValvaRexValue("User.Delete")] 
        User_Delete, 
        /// <summary>
        /// WorkflowModel_Update is 48, ahead of the WorkflowDesigner pair at 49 and 50, while
        /// WorkflowModel Read, Create and Delete are 51 to 53. Moving it beside them would renumber
        /// every value from 48 to 53.
        /// </summary>
        [ValvaRexValue("WorkflowModel.Update")] 
        WorkflowModel_Update, 
        [ValvaRexValue("WorkflowDesigner.Read")] 
        WorkflowDesigner_Read, 
        [ValvaRexValue("WorkflowDesigner.Update")] 
        WorkflowDesigner_Update, 
        [ValvaRexValue("WorkflowModel.Read")] 
        WorkflowModel_Read, 
        [ValvaRexValue("WorkflowModel.Create")] 
        WorkflowModel_Create, 
        [ValvaRexValue("WorkflowModel.Delete")] 
        WorkflowModel_Delete,
        /// <summary>
        /// WorkflowTemplate declares Create before Read, so Create is 54 and Read is 55.
        /// </summary>
        [ValvaRexValue("WorkflowTemplate.Create")]
        WorkflowTemplate_Create,
        [ValvaRexValue("WorkflowTemplate.Read")]
        WorkflowTemplate_Read, 
        /// <summary>
        /// SysInfo_Read is 56, and its code "SysInfo.Read" is also carried by SystemMaintenace_Read
        /// at 82.
        /// </summary>
        [ValvaRexValue("SysInfo.Read")]       
        SysInfo_Read, 
        [ValvaRexValue("SyncLogInfo.Read")] 
        SyncLogInfo_Read, 
        [ValvaRexValue("BackOffice.Read")] 
        BackOffice_Read, 
        /// <summary>
        /// NotUsedNow_Read holds 59. Removing it would move Statistics_Read from 60 to 59 and shift
        /// every later member down by one.
        /// </summary>
        [ValvaRexValue("NotUsedNow.Read")] 
        NotUsedNow_Read, 
        [ValvaRexValue("Statistics.Read")] 
        Statistics_Read, 
        [ValvaRexValue("Statistics.Create")] 
        Statistics_Create, 
        [ValvaRexValue("Statistics.Update")] 
        Statistics_Update, 
        [ValvaRexValue("Maps.Read")] 
        Maps_Read, 
        [ValvaRexValue("Maps.Create")] 
        Maps_Create, 
        [ValvaRexValue("Maps.Update")] 
        Maps_Update, 
        [ValvaRexValue("UsersLists.Read")] 
        UsersLists_Read, 
        [ValvaRexValue("UsersLists.Create")] 
        UsersLists_Create, 
        [ValvaRexValue("UsersLists.Update")] 
        UsersLists_Update, 
        [ValvaRexValue("UsersLists.Delete")] 
        UsersLists_Delete, 
        [ValvaRexValue("UsersListsStructure.Read")] 
        UsersListsStructure_Read, 
        [ValvaRexValue("UsersListsStructure.Create")] 
        UsersListsStructure_Create, 
        [ValvaRexValue("UsersListsStructure.Update")] 
        UsersListsStructure_Update, 
        [ValvaRexValue("UsersListsStructure.Delete")] 
        UsersListsStructure_Delete, 
        [ValvaRexValue("InstanceEditor.Read")] 
        InstanceEditor_Read, 
        [ValvaRexValue("InstanceEditor.Create")] 
        InstanceEditor_Create, 
        [ValvaRexValue("InstanceEditor.Update")] 
        InstanceEditor_Update, 
        [ValvaRexValue("InstanceEditor.Delete")] 
        InstanceEditor_Delete, 
        /// <summary>
        /// CentersMngr runs 78 to 81 with codes of its own, separate from the Center area at 9 to
        /// 11.
        /// </summary>
        [ValvaRexValue("CentersMngr.Read")] 
        CentersMngr_Read, 
        [ValvaRexValue("CentersMngr.Create")] 
        CentersMngr_Create, 
        [ValvaRexValue("CentersMngr.Update")] 
        CentersMngr_Update,
        [ValvaRexValue("CentersMngr.Delete")]
        CentersMngr_Delete,
        /// <summary>
        /// This member is 82 and SysInfo_Read is 56, so the two differ only in their integer
        /// values. The "SysInfo.Create", "SysInfo.Update" and "SysInfo.Delete" codes below appear
        /// on no other member.
        /// </summary>
        [ValvaRexValue("SysInfo.Read")]          //same as SYSINFO.READ
        SystemMaintenace_Read,
        [ValvaRexValue("SysInfo.Create")]
        SystemMaintenace_Create,
        [ValvaRexValue("SysInfo.Update")]
        SystemMaintenace_Update,
        [ValvaRexValue("SysInfo.Delete")]
        SystemMaintenace_Delete,
        /// <summary>
        /// Payment runs 86 to 89, and ViewSchedulesConfigurations runs 90 to 93.
        /// </summary>
        [ValvaRexValue("Payment.Read")]
        Payment_Read,
        [ValvaRexValue("Payment.Create")]
        Payment_Create,
        [ValvaRexValue("Payment.Update")]
        Payment_Update,
        [ValvaRexValue("Payment.Delete")]
        Payment_Delete,
        [ValvaRexValue("ViewSchedulesConfigurations.Read")]
        ViewSchedulesConfigurations_Read,
        [ValvaRexValue("ViewSchedulesConfigurations.Create")]
        ViewSchedulesConfigurations_Create,
        [ValvaRexValue("ViewSchedulesConfigurations.Update")]
        ViewSchedulesConfigurations_Update,
        [ValvaRexValue("ViewSchedulesConfigurations.Delete")]
        ViewSchedulesConfigurations_Delete,
        /// <summary>
        /// Services runs 94 to 97 and ends the enum. A member appended after Services_Delete gets
        /// 98, and the trailing comma lets it be added without editing that line.
        /// </summary>
        [ValvaRexValue("Services.Read")]
        Services_Read,
        [ValvaRexValue("Services.Create")]
        Services_Create,
        [ValvaRexValue("Services.Update")]
        Services_Update,
        [ValvaRexValue("Services.Delete")]
        Services_Delete,
    }
}
