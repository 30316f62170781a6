namespace GarreZa.HMI {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class StringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GarreZa.HMI.StringResources", typeof(StringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ActivePowerCounter {
            get {
                return ResourceManager.GetString("ActivePowerCounter", resourceCulture);
            }
        }
        
        public static string AddDepEmployee {
            get {
                return ResourceManager.GetString("AddDepEmployee", resourceCulture);
            }
        }
        
        public static string AddDeptDescription {
            get {
                return ResourceManager.GetString("AddDeptDescription", resourceCulture);
            }
        }
        
        public static string AddDeptShortcut {
            get {
                return ResourceManager.GetString("AddDeptShortcut", resourceCulture);
            }
        }
        
        public static string AddDescription {
            get {
                return ResourceManager.GetString("AddDescription", resourceCulture);
            }
        }
        
        public static string AddEmployeeError {
            get {
                return ResourceManager.GetString("AddEmployeeError", resourceCulture);
            }
        }
        
        public static string AddError {
            get {
                return ResourceManager.GetString("AddError", resourceCulture);
            }
        }
        
        public static string AddFirstNameEmployee {
            get {
                return ResourceManager.GetString("AddFirstNameEmployee", resourceCulture);
            }
        }
        
        public static string AddJobArea {
            get {
                return ResourceManager.GetString("AddJobArea", resourceCulture);
            }
        }
        
        public static string AddJobCompletionEst {
            get {
                return ResourceManager.GetString("AddJobCompletionEst", resourceCulture);
            }
        }
        
        public static string AddJobCompletionFinal {
            get {
                return ResourceManager.GetString("AddJobCompletionFinal", resourceCulture);
            }
        }
        
        public static string AddJobInvalidMachine {
            get {
                return ResourceManager.GetString("AddJobInvalidMachine", resourceCulture);
            }
        }
        
        public static string AddJobIssuer {
            get {
                return ResourceManager.GetString("AddJobIssuer", resourceCulture);
            }
        }
        
        public static string AddJobLockError {
            get {
                return ResourceManager.GetString("AddJobLockError", resourceCulture);
            }
        }
        
        public static string AddJobMachine {
            get {
                return ResourceManager.GetString("AddJobMachine", resourceCulture);
            }
        }
        
        public static string AddJobPriority {
            get {
                return ResourceManager.GetString("AddJobPriority", resourceCulture);
            }
        }
        
        public static string AddJobProgress {
            get {
                return ResourceManager.GetString("AddJobProgress", resourceCulture);
            }
        }
        
        public static string AddJobRejectedStamp {
            get {
                return ResourceManager.GetString("AddJobRejectedStamp", resourceCulture);
            }
        }
        
        public static string AddJobRepairShop {
            get {
                return ResourceManager.GetString("AddJobRepairShop", resourceCulture);
            }
        }
        
        public static string AddJobRevokedStamp {
            get {
                return ResourceManager.GetString("AddJobRevokedStamp", resourceCulture);
            }
        }
        
        public static string AddLastNameEmployee {
            get {
                return ResourceManager.GetString("AddLastNameEmployee", resourceCulture);
            }
        }
        
        public static string AddMachineNr {
            get {
                return ResourceManager.GetString("AddMachineNr", resourceCulture);
            }
        }
        
        public static string AddMaintenIssuer {
            get {
                return ResourceManager.GetString("AddMaintenIssuer", resourceCulture);
            }
        }
        
        public static string AddMeterError {
            get {
                return ResourceManager.GetString("AddMeterError", resourceCulture);
            }
        }
        
        public static string AddMeterManufacturer {
            get {
                return ResourceManager.GetString("AddMeterManufacturer", resourceCulture);
            }
        }
        
        public static string AddMeterType {
            get {
                return ResourceManager.GetString("AddMeterType", resourceCulture);
            }
        }
        
        public static string AddName {
            get {
                return ResourceManager.GetString("AddName", resourceCulture);
            }
        }
        
        public static string AddNameCaption {
            get {
                return ResourceManager.GetString("AddNameCaption", resourceCulture);
            }
        }
        
        public static string AddNumberEmploye {
            get {
                return ResourceManager.GetString("AddNumberEmploye", resourceCulture);
            }
        }
        
        public static string AddRoleEmployee {
            get {
                return ResourceManager.GetString("AddRoleEmployee", resourceCulture);
            }
        }
        
        public static string AddTitle {
            get {
                return ResourceManager.GetString("AddTitle", resourceCulture);
            }
        }
        
        public static string At {
            get {
                return ResourceManager.GetString("At", resourceCulture);
            }
        }
        
        public static string AverageRuntime {
            get {
                return ResourceManager.GetString("AverageRuntime", resourceCulture);
            }
        }
        
        public static string AverageSpeed {
            get {
                return ResourceManager.GetString("AverageSpeed", resourceCulture);
            }
        }
        
        public static string Blocked {
            get {
                return ResourceManager.GetString("Blocked", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string CannotCalced {
            get {
                return ResourceManager.GetString("CannotCalced", resourceCulture);
            }
        }
        
        public static string ChangeNameCaption {
            get {
                return ResourceManager.GetString("ChangeNameCaption", resourceCulture);
            }
        }
        
        public static string ChangePassword {
            get {
                return ResourceManager.GetString("ChangePassword", resourceCulture);
            }
        }
        
        public static string ChangeRequest {
            get {
                return ResourceManager.GetString("ChangeRequest", resourceCulture);
            }
        }
        
        public static string Choose {
            get {
                return ResourceManager.GetString("Choose", resourceCulture);
            }
        }
        
        public static string ChooseDataset {
            get {
                return ResourceManager.GetString("ChooseDataset", resourceCulture);
            }
        }
        
        public static string ChooseDatasetCaption {
            get {
                return ResourceManager.GetString("ChooseDatasetCaption", resourceCulture);
            }
        }
        
        public static string ChooseFile {
            get {
                return ResourceManager.GetString("ChooseFile", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string CloseDepAdministration {
            get {
                return ResourceManager.GetString("CloseDepAdministration", resourceCulture);
            }
        }
        
        public static string CloseExceptions {
            get {
                return ResourceManager.GetString("CloseExceptions", resourceCulture);
            }
        }
        
        public static string CloseMachineAdministration {
            get {
                return ResourceManager.GetString("CloseMachineAdministration", resourceCulture);
            }
        }
        
        public static string CloseNotFinished {
            get {
                return ResourceManager.GetString("CloseNotFinished", resourceCulture);
            }
        }
        
        public static string CloseUserAdministration {
            get {
                return ResourceManager.GetString("CloseUserAdministration", resourceCulture);
            }
        }
        
        public static string Completed {
            get {
                return ResourceManager.GetString("Completed", resourceCulture);
            }
        }
        
        public static string Completed25 {
            get {
                return ResourceManager.GetString("Completed25", resourceCulture);
            }
        }
        
        public static string Completed50 {
            get {
                return ResourceManager.GetString("Completed50", resourceCulture);
            }
        }
        
        public static string Completed75 {
            get {
                return ResourceManager.GetString("Completed75", resourceCulture);
            }
        }
        
        public static string CompletedNextUpdate {
            get {
                return ResourceManager.GetString("CompletedNextUpdate", resourceCulture);
            }
        }
        
        public static string ConnectingToServer {
            get {
                return ResourceManager.GetString("ConnectingToServer", resourceCulture);
            }
        }
        
        public static string ConnectionError {
            get {
                return ResourceManager.GetString("ConnectionError", resourceCulture);
            }
        }
        
        public static string ContactAdmin {
            get {
                return ResourceManager.GetString("ContactAdmin", resourceCulture);
            }
        }
        
        public static string Costcenter {
            get {
                return ResourceManager.GetString("Costcenter", resourceCulture);
            }
        }
        
        public static string Customer {
            get {
                return ResourceManager.GetString("Customer", resourceCulture);
            }
        }
        
        public static string DataBeingAnalyzed {
            get {
                return ResourceManager.GetString("DataBeingAnalyzed", resourceCulture);
            }
        }
        
        public static string DataExporting {
            get {
                return ResourceManager.GetString("DataExporting", resourceCulture);
            }
        }
        
        public static string DataFormatError {
            get {
                return ResourceManager.GetString("DataFormatError", resourceCulture);
            }
        }
        
        public static string DataLoading {
            get {
                return ResourceManager.GetString("DataLoading", resourceCulture);
            }
        }
        
        public static string DataNotComplete {
            get {
                return ResourceManager.GetString("DataNotComplete", resourceCulture);
            }
        }
        
        public static string DataPasteError {
            get {
                return ResourceManager.GetString("DataPasteError", resourceCulture);
            }
        }
        
        public static string DataQuery {
            get {
                return ResourceManager.GetString("DataQuery", resourceCulture);
            }
        }
        
        public static string DatasetsFound {
            get {
                return ResourceManager.GetString("DatasetsFound", resourceCulture);
            }
        }
        
        public static string DatasetsFoundLoading {
            get {
                return ResourceManager.GetString("DatasetsFoundLoading", resourceCulture);
            }
        }
        
        public static string DateOfEntry {
            get {
                return ResourceManager.GetString("DateOfEntry", resourceCulture);
            }
        }
        
        public static string DbException {
            get {
                return ResourceManager.GetString("DbException", resourceCulture);
            }
        }
        
        public static string DeleteDataset1 {
            get {
                return ResourceManager.GetString("DeleteDataset1", resourceCulture);
            }
        }
        
        public static string DeleteDataset2 {
            get {
                return ResourceManager.GetString("DeleteDataset2", resourceCulture);
            }
        }
        
        public static string DeleteDatasetCaption {
            get {
                return ResourceManager.GetString("DeleteDatasetCaption", resourceCulture);
            }
        }
        
        public static string DeleteDepartment {
            get {
                return ResourceManager.GetString("DeleteDepartment", resourceCulture);
            }
        }
        
        public static string DeleteDepartmentError {
            get {
                return ResourceManager.GetString("DeleteDepartmentError", resourceCulture);
            }
        }
        
        public static string DeleteEmployee {
            get {
                return ResourceManager.GetString("DeleteEmployee", resourceCulture);
            }
        }
        
        public static string DeleteEmployeeError {
            get {
                return ResourceManager.GetString("DeleteEmployeeError", resourceCulture);
            }
        }
        
        public static string DeleteJob {
            get {
                return ResourceManager.GetString("DeleteJob", resourceCulture);
            }
        }
        
        public static string DeleteJobError {
            get {
                return ResourceManager.GetString("DeleteJobError", resourceCulture);
            }
        }
        
        public static string DeleteJobError2 {
            get {
                return ResourceManager.GetString("DeleteJobError2", resourceCulture);
            }
        }
        
        public static string DeleteJobError3 {
            get {
                return ResourceManager.GetString("DeleteJobError3", resourceCulture);
            }
        }
        
        public static string DeleteJobError4 {
            get {
                return ResourceManager.GetString("DeleteJobError4", resourceCulture);
            }
        }
        
        public static string DeleteMachine {
            get {
                return ResourceManager.GetString("DeleteMachine", resourceCulture);
            }
        }
        
        public static string DeleteMainten {
            get {
                return ResourceManager.GetString("DeleteMainten", resourceCulture);
            }
        }
        
        public static string DeleteMaintenError {
            get {
                return ResourceManager.GetString("DeleteMaintenError", resourceCulture);
            }
        }
        
        public static string DeleteMaintenError2 {
            get {
                return ResourceManager.GetString("DeleteMaintenError2", resourceCulture);
            }
        }
        
        public static string DeleteMeter {
            get {
                return ResourceManager.GetString("DeleteMeter", resourceCulture);
            }
        }
        
        public static string DeleteMeterError {
            get {
                return ResourceManager.GetString("DeleteMeterError", resourceCulture);
            }
        }
        
        public static string DepAdministration {
            get {
                return ResourceManager.GetString("DepAdministration", resourceCulture);
            }
        }
        
        public static string DepartmentError {
            get {
                return ResourceManager.GetString("DepartmentError", resourceCulture);
            }
        }
        
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        public static string DowntimesByCostcenter {
            get {
                return ResourceManager.GetString("DowntimesByCostcenter", resourceCulture);
            }
        }
        
        public static string DowntimesByDate {
            get {
                return ResourceManager.GetString("DowntimesByDate", resourceCulture);
            }
        }
        
        public static string DowntimesByMonth {
            get {
                return ResourceManager.GetString("DowntimesByMonth", resourceCulture);
            }
        }
        
        public static string EddyDBError {
            get {
                return ResourceManager.GetString("EddyDBError", resourceCulture);
            }
        }
        
        public static string EditError {
            get {
                return ResourceManager.GetString("EditError", resourceCulture);
            }
        }
        
        public static string EditMainten {
            get {
                return ResourceManager.GetString("EditMainten", resourceCulture);
            }
        }
        
        public static string EmailAddress {
            get {
                return ResourceManager.GetString("EmailAddress", resourceCulture);
            }
        }
        
        public static string Employees {
            get {
                return ResourceManager.GetString("Employees", resourceCulture);
            }
        }
        
        public static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string ErrorAddMachine {
            get {
                return ResourceManager.GetString("ErrorAddMachine", resourceCulture);
            }
        }
        
        public static string ErrorCirco {
            get {
                return ResourceManager.GetString("ErrorCirco", resourceCulture);
            }
        }
        
        public static string ErrorDefecto {
            get {
                return ResourceManager.GetString("ErrorDefecto", resourceCulture);
            }
        }
        
        public static string ErrorDeleteMachine {
            get {
                return ResourceManager.GetString("ErrorDeleteMachine", resourceCulture);
            }
        }
        
        public static string ErrorEvaluation {
            get {
                return ResourceManager.GetString("ErrorEvaluation", resourceCulture);
            }
        }
        
        public static string ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorMessage", resourceCulture);
            }
        }
        
        public static string ErrorNewJob {
            get {
                return ResourceManager.GetString("ErrorNewJob", resourceCulture);
            }
        }
        
        public static string ErrorNewJobCaption {
            get {
                return ResourceManager.GetString("ErrorNewJobCaption", resourceCulture);
            }
        }
        
        public static string ErrorOccured {
            get {
                return ResourceManager.GetString("ErrorOccured", resourceCulture);
            }
        }
        
        public static string EvalGridData {
            get {
                return ResourceManager.GetString("EvalGridData", resourceCulture);
            }
        }
        
        public static string EvalProcessData {
            get {
                return ResourceManager.GetString("EvalProcessData", resourceCulture);
            }
        }
        
        public static string EvalProcessDataCho {
            get {
                return ResourceManager.GetString("EvalProcessDataCho", resourceCulture);
            }
        }
        
        public static string EvalProcessSetpoints {
            get {
                return ResourceManager.GetString("EvalProcessSetpoints", resourceCulture);
            }
        }
        
        public static string eWorksMessage {
            get {
                return ResourceManager.GetString("GarreZa.HMIMessage", resourceCulture);
            }
        }
        
        public static string eWorksNote {
            get {
                return ResourceManager.GetString("GarreZa.HMINote", resourceCulture);
            }
        }
        
        public static string eWorksQuestion {
            get {
                return ResourceManager.GetString("GarreZa.HMIQuestion", resourceCulture);
            }
        }
        
        public static string eWorksSystemMessage {
            get {
                return ResourceManager.GetString("GarreZa.HMISystemMessage", resourceCulture);
            }
        }
        
        public static string eWorksVersion {
            get {
                return ResourceManager.GetString("GarreZa.HMIVersion", resourceCulture);
            }
        }
        
        public static string ExceptionTitle {
            get {
                return ResourceManager.GetString("ExceptionTitle", resourceCulture);
            }
        }
        
        public static string ExportError {
            get {
                return ResourceManager.GetString("ExportError", resourceCulture);
            }
        }
        
        public static string FbDelete {
            get {
                return ResourceManager.GetString("FbDelete", resourceCulture);
            }
        }
        
        public static string FbDeleteCaption {
            get {
                return ResourceManager.GetString("FbDeleteCaption", resourceCulture);
            }
        }
        
        public static string FbDeleteError {
            get {
                return ResourceManager.GetString("FbDeleteError", resourceCulture);
            }
        }
        
        public static string FbDeleteErrorCaption {
            get {
                return ResourceManager.GetString("FbDeleteErrorCaption", resourceCulture);
            }
        }
        
        public static string FbEditError {
            get {
                return ResourceManager.GetString("FbEditError", resourceCulture);
            }
        }
        
        public static string FbEditErrorCaption {
            get {
                return ResourceManager.GetString("FbEditErrorCaption", resourceCulture);
            }
        }
        
        public static string FbInsertError {
            get {
                return ResourceManager.GetString("FbInsertError", resourceCulture);
            }
        }
        
        public static string FbInsertErrorCaption {
            get {
                return ResourceManager.GetString("FbInsertErrorCaption", resourceCulture);
            }
        }
        
        public static string FbUpdateError {
            get {
                return ResourceManager.GetString("FbUpdateError", resourceCulture);
            }
        }
        
        public static string FbUpdateErrorCaption {
            get {
                return ResourceManager.GetString("FbUpdateErrorCaption", resourceCulture);
            }
        }
        
        public static string FeedbackDescription {
            get {
                return ResourceManager.GetString("FeedbackDescription", resourceCulture);
            }
        }
        
        public static string FeedbackTitle {
            get {
                return ResourceManager.GetString("FeedbackTitle", resourceCulture);
            }
        }
        
        public static string FileError {
            get {
                return ResourceManager.GetString("FileError", resourceCulture);
            }
        }
        
        public static string FilesFilter {
            get {
                return ResourceManager.GetString("FilesFilter", resourceCulture);
            }
        }
        
        public static string Generated {
            get {
                return ResourceManager.GetString("Generated", resourceCulture);
            }
        }
        
        public static string GetDataError {
            get {
                return ResourceManager.GetString("GetDataError", resourceCulture);
            }
        }
        
        public static string Granularity {
            get {
                return ResourceManager.GetString("Granularity", resourceCulture);
            }
        }
        
        public static string GranularityError {
            get {
                return ResourceManager.GetString("GranularityError", resourceCulture);
            }
        }
        
        public static string HeaderAddress {
            get {
                return ResourceManager.GetString("HeaderAddress", resourceCulture);
            }
        }
        
        public static string HeaderAlarmAckEmpId {
            get {
                return ResourceManager.GetString("HeaderAlarmAckEmpId", resourceCulture);
            }
        }
        
        public static string HeaderAlarmAckTime {
            get {
                return ResourceManager.GetString("HeaderAlarmAckTime", resourceCulture);
            }
        }
        
        public static string HeaderAlarmOutTime {
            get {
                return ResourceManager.GetString("HeaderAlarmOutTime", resourceCulture);
            }
        }
        
        public static string HeaderAlarmState {
            get {
                return ResourceManager.GetString("HeaderAlarmState", resourceCulture);
            }
        }
        
        public static string HeaderAlarmText {
            get {
                return ResourceManager.GetString("HeaderAlarmText", resourceCulture);
            }
        }
        
        public static string HeaderAlarmTime {
            get {
                return ResourceManager.GetString("HeaderAlarmTime", resourceCulture);
            }
        }
        
        public static string HeaderArchived {
            get {
                return ResourceManager.GetString("HeaderArchived", resourceCulture);
            }
        }
        
        public static string HeaderArea {
            get {
                return ResourceManager.GetString("HeaderArea", resourceCulture);
            }
        }
        
        public static string HeaderChangeDate {
            get {
                return ResourceManager.GetString("HeaderChangeDate", resourceCulture);
            }
        }
        
        public static string HeaderChanger {
            get {
                return ResourceManager.GetString("HeaderChanger", resourceCulture);
            }
        }
        
        public static string HeaderCreated {
            get {
                return ResourceManager.GetString("HeaderCreated", resourceCulture);
            }
        }
        
        public static string HeaderCreator {
            get {
                return ResourceManager.GetString("HeaderCreator", resourceCulture);
            }
        }
        
        public static string HeaderDateChanged {
            get {
                return ResourceManager.GetString("HeaderDateChanged", resourceCulture);
            }
        }
        
        public static string HeaderDateDesired {
            get {
                return ResourceManager.GetString("HeaderDateDesired", resourceCulture);
            }
        }
        
        public static string HeaderDateEstimated {
            get {
                return ResourceManager.GetString("HeaderDateEstimated", resourceCulture);
            }
        }
        
        public static string HeaderDateFinal {
            get {
                return ResourceManager.GetString("HeaderDateFinal", resourceCulture);
            }
        }
        
        public static string HeaderDepartment {
            get {
                return ResourceManager.GetString("HeaderDepartment", resourceCulture);
            }
        }
        
        public static string HeaderDescription {
            get {
                return ResourceManager.GetString("HeaderDescription", resourceCulture);
            }
        }
        
        public static string HeaderFinished {
            get {
                return ResourceManager.GetString("HeaderFinished", resourceCulture);
            }
        }
        
        public static string HeaderFinisher {
            get {
                return ResourceManager.GetString("HeaderFinisher", resourceCulture);
            }
        }
        
        public static string HeaderFirstName {
            get {
                return ResourceManager.GetString("HeaderFirstName", resourceCulture);
            }
        }
        
        public static string HeaderGroup {
            get {
                return ResourceManager.GetString("HeaderGroup", resourceCulture);
            }
        }
        
        public static string HeaderHoursActual {
            get {
                return ResourceManager.GetString("HeaderHoursActual", resourceCulture);
            }
        }
        
        public static string HeaderHoursActual2 {
            get {
                return ResourceManager.GetString("HeaderHoursActual2", resourceCulture);
            }
        }
        
        public static string HeaderHoursDowntime {
            get {
                return ResourceManager.GetString("HeaderHoursDowntime", resourceCulture);
            }
        }
        
        public static string HeaderHoursTarget {
            get {
                return ResourceManager.GetString("HeaderHoursTarget", resourceCulture);
            }
        }
        
        public static string HeaderID {
            get {
                return ResourceManager.GetString("HeaderID", resourceCulture);
            }
        }
        
        public static string HeaderIntervallType {
            get {
                return ResourceManager.GetString("HeaderIntervallType", resourceCulture);
            }
        }
        
        public static string HeaderIntervallValue {
            get {
                return ResourceManager.GetString("HeaderIntervallValue", resourceCulture);
            }
        }
        
        public static string HeaderInvNr {
            get {
                return ResourceManager.GetString("HeaderInvNr", resourceCulture);
            }
        }
        
        public static string HeaderIsAdmin {
            get {
                return ResourceManager.GetString("HeaderIsAdmin", resourceCulture);
            }
        }
        
        public static string HeaderIssuer {
            get {
                return ResourceManager.GetString("HeaderIssuer", resourceCulture);
            }
        }
        
        public static string HeaderJobs {
            get {
                return ResourceManager.GetString("HeaderJobs", resourceCulture);
            }
        }
        
        public static string HeaderJobsOpen {
            get {
                return ResourceManager.GetString("HeaderJobsOpen", resourceCulture);
            }
        }
        
        public static string HeaderJobsYears {
            get {
                return ResourceManager.GetString("HeaderJobsYears", resourceCulture);
            }
        }
        
        public static string HeaderLastExec {
            get {
                return ResourceManager.GetString("HeaderLastExec", resourceCulture);
            }
        }
        
        public static string HeaderLastLogin {
            get {
                return ResourceManager.GetString("HeaderLastLogin", resourceCulture);
            }
        }
        
        public static string HeaderLastLoginVelrezoNET {
            get {
                return ResourceManager.GetString("HeaderLastLoginVelrezoNET", resourceCulture);
            }
        }
        
        public static string HeaderLastLoginVersion {
            get {
                return ResourceManager.GetString("HeaderLastLoginVersion", resourceCulture);
            }
        }
        
        public static string HeaderLastName {
            get {
                return ResourceManager.GetString("HeaderLastName", resourceCulture);
            }
        }
        
        public static string HeaderMachine {
            get {
                return ResourceManager.GetString("HeaderMachine", resourceCulture);
            }
        }
        
        public static string HeaderMains {
            get {
                return ResourceManager.GetString("HeaderMains", resourceCulture);
            }
        }
        
        public static string HeaderMainsYears {
            get {
                return ResourceManager.GetString("HeaderMainsYears", resourceCulture);
            }
        }
        
        public static string HeaderName {
            get {
                return ResourceManager.GetString("HeaderName", resourceCulture);
            }
        }
        
        public static string HeaderNextExecution {
            get {
                return ResourceManager.GetString("HeaderNextExecution", resourceCulture);
            }
        }
        
        public static string HeaderNextExecWeek {
            get {
                return ResourceManager.GetString("HeaderNextExecWeek", resourceCulture);
            }
        }
        
        public static string HeaderNextOrderedMain {
            get {
                return ResourceManager.GetString("HeaderNextOrderedMain", resourceCulture);
            }
        }
        
        public static string HeaderNotes {
            get {
                return ResourceManager.GetString("HeaderNotes", resourceCulture);
            }
        }
        
        public static string HeaderNumber {
            get {
                return ResourceManager.GetString("HeaderNumber", resourceCulture);
            }
        }
        
        public static string HeaderOrdered {
            get {
                return ResourceManager.GetString("HeaderOrdered", resourceCulture);
            }
        }
        
        public static string HeaderOrderer {
            get {
                return ResourceManager.GetString("HeaderOrderer", resourceCulture);
            }
        }
        
        public static string HeaderPersonalNr {
            get {
                return ResourceManager.GetString("HeaderPersonalNr", resourceCulture);
            }
        }
        
        public static string HeaderPriority {
            get {
                return ResourceManager.GetString("HeaderPriority", resourceCulture);
            }
        }
        
        public static string HeaderProcessData {
            get {
                return ResourceManager.GetString("HeaderProcessData", resourceCulture);
            }
        }
        
        public static string HeaderRole {
            get {
                return ResourceManager.GetString("HeaderRole", resourceCulture);
            }
        }
        
        public static string HeaderScheduleDay {
            get {
                return ResourceManager.GetString("HeaderScheduleDay", resourceCulture);
            }
        }
        
        public static string HeaderScheduleType {
            get {
                return ResourceManager.GetString("HeaderScheduleType", resourceCulture);
            }
        }
        
        public static string HeaderShop {
            get {
                return ResourceManager.GetString("HeaderShop", resourceCulture);
            }
        }
        
        public static string HeaderShortcut {
            get {
                return ResourceManager.GetString("HeaderShortcut", resourceCulture);
            }
        }
        
        public static string HeaderState {
            get {
                return ResourceManager.GetString("HeaderState", resourceCulture);
            }
        }
        
        public static string HeaderStateOfTheArt {
            get {
                return ResourceManager.GetString("HeaderStateOfTheArt", resourceCulture);
            }
        }
        
        public static string HeaderTimestamp {
            get {
                return ResourceManager.GetString("HeaderTimestamp", resourceCulture);
            }
        }
        
        public static string HeaderTitle {
            get {
                return ResourceManager.GetString("HeaderTitle", resourceCulture);
            }
        }
        
        public static string HeaderUnit {
            get {
                return ResourceManager.GetString("HeaderUnit", resourceCulture);
            }
        }
        
        public static string HeaderValue {
            get {
                return ResourceManager.GetString("HeaderValue", resourceCulture);
            }
        }
        
        public static string HeaderValueOld {
            get {
                return ResourceManager.GetString("HeaderValueOld", resourceCulture);
            }
        }
        
        public static string HeaderVariable {
            get {
                return ResourceManager.GetString("HeaderVariable", resourceCulture);
            }
        }
        
        public static string HeaderYearOfManufature {
            get {
                return ResourceManager.GetString("HeaderYearOfManufature", resourceCulture);
            }
        }
        
        public static string HeaderYearOfRetrofitElectrical {
            get {
                return ResourceManager.GetString("HeaderYearOfRetrofitElectrical", resourceCulture);
            }
        }
        
        public static string HeaderYearOfRetrofitMechanic {
            get {
                return ResourceManager.GetString("HeaderYearOfRetrofitMechanic", resourceCulture);
            }
        }
        
        public static string IdeasManagementManager {
            get {
                return ResourceManager.GetString("IdeasManagementManager", resourceCulture);
            }
        }
        
        public static string IDnotFound {
            get {
                return ResourceManager.GetString("IDnotFound", resourceCulture);
            }
        }
        
        public static string IDnotFoundRepeat {
            get {
                return ResourceManager.GetString("IDnotFoundRepeat", resourceCulture);
            }
        }
        
        public static string Important {
            get {
                return ResourceManager.GetString("Important", resourceCulture);
            }
        }
        
        public static string Inactive {
            get {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }
        
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        public static string InProgress {
            get {
                return ResourceManager.GetString("InProgress", resourceCulture);
            }
        }
        
        public static string InvalidMachineNr {
            get {
                return ResourceManager.GetString("InvalidMachineNr", resourceCulture);
            }
        }
        
        public static string InvalidMeter {
            get {
                return ResourceManager.GetString("InvalidMeter", resourceCulture);
            }
        }
        
        public static string InvalidSpeed {
            get {
                return ResourceManager.GetString("InvalidSpeed", resourceCulture);
            }
        }
        
        public static string InventoryNr {
            get {
                return ResourceManager.GetString("InventoryNr", resourceCulture);
            }
        }
        
        public static string IsCleared {
            get {
                return ResourceManager.GetString("IsCleared", resourceCulture);
            }
        }
        
        public static string JobEditError {
            get {
                return ResourceManager.GetString("JobEditError", resourceCulture);
            }
        }
        
        public static string JobEditErrorCaption {
            get {
                return ResourceManager.GetString("JobEditErrorCaption", resourceCulture);
            }
        }
        
        public static string JobLocked {
            get {
                return ResourceManager.GetString("JobLocked", resourceCulture);
            }
        }
        
        public static string KeyfiguresByMonth {
            get {
                return ResourceManager.GetString("KeyfiguresByMonth", resourceCulture);
            }
        }
        
        public static string KindOfFeedback {
            get {
                return ResourceManager.GetString("KindOfFeedback", resourceCulture);
            }
        }
        
        public static string LastChange {
            get {
                return ResourceManager.GetString("LastChange", resourceCulture);
            }
        }
        
        public static string LastExecDateError {
            get {
                return ResourceManager.GetString("LastExecDateError", resourceCulture);
            }
        }
        
        public static string LastPowerCount {
            get {
                return ResourceManager.GetString("LastPowerCount", resourceCulture);
            }
        }
        
        public static string Legend {
            get {
                return ResourceManager.GetString("Legend", resourceCulture);
            }
        }
        
        public static string LoadDataModel {
            get {
                return ResourceManager.GetString("LoadDataModel", resourceCulture);
            }
        }
        
        public static string LockError {
            get {
                return ResourceManager.GetString("LockError", resourceCulture);
            }
        }
        
        public static string LoginError {
            get {
                return ResourceManager.GetString("LoginError", resourceCulture);
            }
        }
        
        public static string Machine {
            get {
                return ResourceManager.GetString("Machine", resourceCulture);
            }
        }
        
        public static string MachineAdministration {
            get {
                return ResourceManager.GetString("MachineAdministration", resourceCulture);
            }
        }
        
        public static string MaintenAddLockError {
            get {
                return ResourceManager.GetString("MaintenAddLockError", resourceCulture);
            }
        }
        
        public static string MaintenAddNote {
            get {
                return ResourceManager.GetString("MaintenAddNote", resourceCulture);
            }
        }
        
        public static string MaintenAddNoteMore {
            get {
                return ResourceManager.GetString("MaintenAddNoteMore", resourceCulture);
            }
        }
        
        public static string MaintenanceAdd {
            get {
                return ResourceManager.GetString("MaintenanceAdd", resourceCulture);
            }
        }
        
        public static string MaintenanceEdit {
            get {
                return ResourceManager.GetString("MaintenanceEdit", resourceCulture);
            }
        }
        
        public static string MaintenanceEditError {
            get {
                return ResourceManager.GetString("MaintenanceEditError", resourceCulture);
            }
        }
        
        public static string MaintenanceJob {
            get {
                return ResourceManager.GetString("MaintenanceJob", resourceCulture);
            }
        }
        
        public static string MaintenanceNextExecution {
            get {
                return ResourceManager.GetString("MaintenanceNextExecution", resourceCulture);
            }
        }
        
        public static string MaintenanceNextOrdered {
            get {
                return ResourceManager.GetString("MaintenanceNextOrdered", resourceCulture);
            }
        }
        
        public static string MaintenCancelReset {
            get {
                return ResourceManager.GetString("MaintenCancelReset", resourceCulture);
            }
        }
        
        public static string MaintenDelLockError {
            get {
                return ResourceManager.GetString("MaintenDelLockError", resourceCulture);
            }
        }
        
        public static string MaintenEditError {
            get {
                return ResourceManager.GetString("MaintenEditError", resourceCulture);
            }
        }
        
        public static string MaintenLockReadOnly {
            get {
                return ResourceManager.GetString("MaintenLockReadOnly", resourceCulture);
            }
        }
        
        public static string MaintenMoveArchiveError {
            get {
                return ResourceManager.GetString("MaintenMoveArchiveError", resourceCulture);
            }
        }
        
        public static string MaintenResetError {
            get {
                return ResourceManager.GetString("MaintenResetError", resourceCulture);
            }
        }
        
        public static string Marks {
            get {
                return ResourceManager.GetString("Marks", resourceCulture);
            }
        }
        
        public static string MaxRowsExport {
            get {
                return ResourceManager.GetString("MaxRowsExport", resourceCulture);
            }
        }
        
        public static string MeterAddedDate {
            get {
                return ResourceManager.GetString("MeterAddedDate", resourceCulture);
            }
        }
        
        public static string MeterManufacturer {
            get {
                return ResourceManager.GetString("MeterManufacturer", resourceCulture);
            }
        }
        
        public static string MeterName {
            get {
                return ResourceManager.GetString("MeterName", resourceCulture);
            }
        }
        
        public static string MeterType {
            get {
                return ResourceManager.GetString("MeterType", resourceCulture);
            }
        }
        
        public static string MissingUserRights {
            get {
                return ResourceManager.GetString("MissingUserRights", resourceCulture);
            }
        }
        
        public static string MoveError {
            get {
                return ResourceManager.GetString("MoveError", resourceCulture);
            }
        }
        
        public static string NameAlreadyUsed {
            get {
                return ResourceManager.GetString("NameAlreadyUsed", resourceCulture);
            }
        }
        
        public static string NewMeterName {
            get {
                return ResourceManager.GetString("NewMeterName", resourceCulture);
            }
        }
        
        public static string NewOrders {
            get {
                return ResourceManager.GetString("NewOrders", resourceCulture);
            }
        }
        
        public static string NiceToHave {
            get {
                return ResourceManager.GetString("NiceToHave", resourceCulture);
            }
        }
        
        public static string NoConnection {
            get {
                return ResourceManager.GetString("NoConnection", resourceCulture);
            }
        }
        
        public static string NoData {
            get {
                return ResourceManager.GetString("NoData", resourceCulture);
            }
        }
        
        public static string NoDataCaption {
            get {
                return ResourceManager.GetString("NoDataCaption", resourceCulture);
            }
        }
        
        public static string NoDataFound {
            get {
                return ResourceManager.GetString("NoDataFound", resourceCulture);
            }
        }
        
        public static string NoInformation {
            get {
                return ResourceManager.GetString("NoInformation", resourceCulture);
            }
        }
        
        public static string NoMachineDbFound {
            get {
                return ResourceManager.GetString("NoMachineDbFound", resourceCulture);
            }
        }
        
        public static string NoneAvailable {
            get {
                return ResourceManager.GetString("NoneAvailable", resourceCulture);
            }
        }
        
        public static string NoResults {
            get {
                return ResourceManager.GetString("NoResults", resourceCulture);
            }
        }
        
        public static string NoSpeedData {
            get {
                return ResourceManager.GetString("NoSpeedData", resourceCulture);
            }
        }
        
        public static string NotDefined {
            get {
                return ResourceManager.GetString("NotDefined", resourceCulture);
            }
        }
        
        public static string NoTraceCard {
            get {
                return ResourceManager.GetString("NoTraceCard", resourceCulture);
            }
        }
        
        public static string NoUserRights {
            get {
                return ResourceManager.GetString("NoUserRights", resourceCulture);
            }
        }
        
        public static string Of {
            get {
                return ResourceManager.GetString("Of", resourceCulture);
            }
        }
        
        public static string OffUpper {
            get {
                return ResourceManager.GetString("OffUpper", resourceCulture);
            }
        }
        
        public static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        public static string OnUpper {
            get {
                return ResourceManager.GetString("OnUpper", resourceCulture);
            }
        }
        
        public static string OpenJobError {
            get {
                return ResourceManager.GetString("OpenJobError", resourceCulture);
            }
        }
        
        public static string OpenMaintenError {
            get {
                return ResourceManager.GetString("OpenMaintenError", resourceCulture);
            }
        }
        
        public static string Ordernumber {
            get {
                return ResourceManager.GetString("Ordernumber", resourceCulture);
            }
        }
        
        public static string OrdersInProgress {
            get {
                return ResourceManager.GetString("OrdersInProgress", resourceCulture);
            }
        }
        
        public static string OrdersToClose {
            get {
                return ResourceManager.GetString("OrdersToClose", resourceCulture);
            }
        }
        
        public static string OutOfMemory {
            get {
                return ResourceManager.GetString("OutOfMemory", resourceCulture);
            }
        }
        
        public static string OutTemperature {
            get {
                return ResourceManager.GetString("OutTemperature", resourceCulture);
            }
        }
        
        public static string OutTemperatureLoading {
            get {
                return ResourceManager.GetString("OutTemperatureLoading", resourceCulture);
            }
        }
        
        public static string OverallHoursMainEA {
            get {
                return ResourceManager.GetString("OverallHoursMainEA", resourceCulture);
            }
        }
        
        public static string OverallHoursMainMT {
            get {
                return ResourceManager.GetString("OverallHoursMainMT", resourceCulture);
            }
        }
        
        public static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }
        
        public static string PasswordAlreadySet {
            get {
                return ResourceManager.GetString("PasswordAlreadySet", resourceCulture);
            }
        }
        
        public static string PasswordRepeatError {
            get {
                return ResourceManager.GetString("PasswordRepeatError", resourceCulture);
            }
        }
        
        public static string PasswordSetSuccess {
            get {
                return ResourceManager.GetString("PasswordSetSuccess", resourceCulture);
            }
        }
        
        public static string PasswordWrong {
            get {
                return ResourceManager.GetString("PasswordWrong", resourceCulture);
            }
        }
        
        public static string PdaExportDataError {
            get {
                return ResourceManager.GetString("PdaExportDataError", resourceCulture);
            }
        }
        
        public static string PdaExportDataSelectPath {
            get {
                return ResourceManager.GetString("PdaExportDataSelectPath", resourceCulture);
            }
        }
        
        public static string PdaExportDataSuccess {
            get {
                return ResourceManager.GetString("PdaExportDataSuccess", resourceCulture);
            }
        }
        
        public static string VelrezoCostcenter {
            get {
                return ResourceManager.GetString("VelrezoCostcenter", resourceCulture);
            }
        }
        
        public static string VelrezoMaintenanceOrders {
            get {
                return ResourceManager.GetString("VelrezoMaintenanceOrders", resourceCulture);
            }
        }
        
        public static string VelrezoMaintenances {
            get {
                return ResourceManager.GetString("VelrezoMaintenances", resourceCulture);
            }
        }
        
        public static string PeriodEnd {
            get {
                return ResourceManager.GetString("PeriodEnd", resourceCulture);
            }
        }
        
        public static string PeriodStart {
            get {
                return ResourceManager.GetString("PeriodStart", resourceCulture);
            }
        }
        
        public static string PeriodTotal {
            get {
                return ResourceManager.GetString("PeriodTotal", resourceCulture);
            }
        }
        
        public static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        public static string PrintDate {
            get {
                return ResourceManager.GetString("PrintDate", resourceCulture);
            }
        }
        
        public static string PrintError {
            get {
                return ResourceManager.GetString("PrintError", resourceCulture);
            }
        }
        
        public static string ProtocolError {
            get {
                return ResourceManager.GetString("ProtocolError", resourceCulture);
            }
        }
        
        public static string ProtocolName {
            get {
                return ResourceManager.GetString("ProtocolName", resourceCulture);
            }
        }
        
        public static string QueryBeforeExport {
            get {
                return ResourceManager.GetString("QueryBeforeExport", resourceCulture);
            }
        }
        
        public static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        public static string Rejected {
            get {
                return ResourceManager.GetString("Rejected", resourceCulture);
            }
        }
        
        public static string ReportError {
            get {
                return ResourceManager.GetString("ReportError", resourceCulture);
            }
        }
        
        public static string ResetError {
            get {
                return ResourceManager.GetString("ResetError", resourceCulture);
            }
        }
        
        public static string ResetPassword {
            get {
                return ResourceManager.GetString("ResetPassword", resourceCulture);
            }
        }
        
        public static string Revoke {
            get {
                return ResourceManager.GetString("Revoke", resourceCulture);
            }
        }
        
        public static string RouteSheetNumber {
            get {
                return ResourceManager.GetString("RouteSheetNumber", resourceCulture);
            }
        }
        
        public static string Runtime {
            get {
                return ResourceManager.GetString("Runtime", resourceCulture);
            }
        }
        
        public static string RuntimeLimit {
            get {
                return ResourceManager.GetString("RuntimeLimit", resourceCulture);
            }
        }
        
        public static string RuntimePercent {
            get {
                return ResourceManager.GetString("RuntimePercent", resourceCulture);
            }
        }
        
        public static string SaveExcelError {
            get {
                return ResourceManager.GetString("SaveExcelError", resourceCulture);
            }
        }
        
        public static string SecurityOfficer {
            get {
                return ResourceManager.GetString("SecurityOfficer", resourceCulture);
            }
        }
        
        public static string SelectDataset {
            get {
                return ResourceManager.GetString("SelectDataset", resourceCulture);
            }
        }
        
        public static string SelectedSeveral {
            get {
                return ResourceManager.GetString("SelectedSeveral", resourceCulture);
            }
        }
        
        public static string SelectShop {
            get {
                return ResourceManager.GetString("SelectShop", resourceCulture);
            }
        }
        
        public static string SetPasswordError {
            get {
                return ResourceManager.GetString("SetPasswordError", resourceCulture);
            }
        }
        
        public static string SetPasswordFor {
            get {
                return ResourceManager.GetString("SetPasswordFor", resourceCulture);
            }
        }
        
        public static string ShowCallstack {
            get {
                return ResourceManager.GetString("ShowCallstack", resourceCulture);
            }
        }
        
        public static string ShowMainten {
            get {
                return ResourceManager.GetString("ShowMainten", resourceCulture);
            }
        }
        
        public static string SpanDays {
            get {
                return ResourceManager.GetString("SpanDays", resourceCulture);
            }
        }
        
        public static string SpanHours {
            get {
                return ResourceManager.GetString("SpanHours", resourceCulture);
            }
        }
        
        public static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }
        
        public static string SpeedReport {
            get {
                return ResourceManager.GetString("SpeedReport", resourceCulture);
            }
        }
        
        public static string StampFrom {
            get {
                return ResourceManager.GetString("StampFrom", resourceCulture);
            }
        }
        
        public static string StartQueryFirst {
            get {
                return ResourceManager.GetString("StartQueryFirst", resourceCulture);
            }
        }
        
        public static string StatusBar {
            get {
                return ResourceManager.GetString("StatusBar", resourceCulture);
            }
        }
        
        public static string SystemError {
            get {
                return ResourceManager.GetString("SystemError", resourceCulture);
            }
        }
        
        public static string SystemMessageCaption {
            get {
                return ResourceManager.GetString("SystemMessageCaption", resourceCulture);
            }
        }
        
        public static string TestBegin {
            get {
                return ResourceManager.GetString("TestBegin", resourceCulture);
            }
        }
        
        public static string TestEnd {
            get {
                return ResourceManager.GetString("TestEnd", resourceCulture);
            }
        }
        
        public static string TimeBase {
            get {
                return ResourceManager.GetString("TimeBase", resourceCulture);
            }
        }
        
        public static string TimeError {
            get {
                return ResourceManager.GetString("TimeError", resourceCulture);
            }
        }
        
        public static string Timestamp {
            get {
                return ResourceManager.GetString("Timestamp", resourceCulture);
            }
        }
        
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        public static string TryLater {
            get {
                return ResourceManager.GetString("TryLater", resourceCulture);
            }
        }
        
        public static string TypeOf {
            get {
                return ResourceManager.GetString("TypeOf", resourceCulture);
            }
        }
        
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        public static string UpdateError {
            get {
                return ResourceManager.GetString("UpdateError", resourceCulture);
            }
        }
        
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        public static string UserAdministration {
            get {
                return ResourceManager.GetString("UserAdministration", resourceCulture);
            }
        }
        
        public static string Usergroup {
            get {
                return ResourceManager.GetString("Usergroup", resourceCulture);
            }
        }
        
        public static string UserInactiveMsg {
            get {
                return ResourceManager.GetString("UserInactiveMsg", resourceCulture);
            }
        }
        
        public static string UserOrPasswordWrong {
            get {
                return ResourceManager.GetString("UserOrPasswordWrong", resourceCulture);
            }
        }
        
        public static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        public static string Value0 {
            get {
                return ResourceManager.GetString("Value0", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string Window {
            get {
                return ResourceManager.GetString("Window", resourceCulture);
            }
        }
        
        public static string XAxis {
            get {
                return ResourceManager.GetString("XAxis", resourceCulture);
            }
        }
        
        public static string YAxisPrimary {
            get {
                return ResourceManager.GetString("YAxisPrimary", resourceCulture);
            }
        }
        
        public static string YAxisSecondary {
            get {
                return ResourceManager.GetString("YAxisSecondary", resourceCulture);
            }
        }
    }
}
