namespace vspd.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("vspd.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        public static string About_Copyright {
            get {
                return ResourceManager.GetString("About_Copyright", resourceCulture);
            }
        }
        public static string About_Header {
            get {
                return ResourceManager.GetString("About_Header", resourceCulture);
            }
        }
        public static string About_LicenseType {
            get {
                return ResourceManager.GetString("About_LicenseType", resourceCulture);
            }
        }
        public static string About_RegisteredTo {
            get {
                return ResourceManager.GetString("About_RegisteredTo", resourceCulture);
            }
        }
        public static string About_SupportEmail {
            get {
                return ResourceManager.GetString("About_SupportEmail", resourceCulture);
            }
        }
        public static string About_Title {
            get {
                return ResourceManager.GetString("About_Title", resourceCulture);
            }
        }
        public static string Access_Denied {
            get {
                return ResourceManager.GetString("Access_Denied", resourceCulture);
            }
        }
        public static string Access_Granted {
            get {
                return ResourceManager.GetString("Access_Granted", resourceCulture);
            }
        }
        public static string Acl_Access {
            get {
                return ResourceManager.GetString("Acl_Access", resourceCulture);
            }
        }
        public static string Acl_Header {
            get {
                return ResourceManager.GetString("Acl_Header", resourceCulture);
            }
        }
        public static string Acl_Hint {
            get {
                return ResourceManager.GetString("Acl_Hint", resourceCulture);
            }
        }
        public static string Acl_Mask {
            get {
                return ResourceManager.GetString("Acl_Mask", resourceCulture);
            }
        }
        public static string Acl_Placeholder {
            get {
                return ResourceManager.GetString("Acl_Placeholder", resourceCulture);
            }
        }
        public static string Activator_10xU_14 {
            get {
                return ResourceManager.GetString("Activator_10xU_14", resourceCulture);
            }
        }
        public static string Activator_10xU_pro {
            get {
                return ResourceManager.GetString("Activator_10xU_pro", resourceCulture);
            }
        }
        public static string Activator_10xU_std {
            get {
                return ResourceManager.GetString("Activator_10xU_std", resourceCulture);
            }
        }
        public static string Activator_ActCode {
            get {
                return ResourceManager.GetString("Activator_ActCode", resourceCulture);
            }
        }
        public static string Activator_Expired {
            get {
                return ResourceManager.GetString("Activator_Expired", resourceCulture);
            }
        }
        public static string Activator_Failed {
            get {
                return ResourceManager.GetString("Activator_Failed", resourceCulture);
            }
        }
        public static string Activator_Hint {
            get {
                return ResourceManager.GetString("Activator_Hint", resourceCulture);
            }
        }
        public static string Activator_Lost {
            get {
                return ResourceManager.GetString("Activator_Lost", resourceCulture);
            }
        }
        public static string Activator_Offline_1 {
            get {
                return ResourceManager.GetString("Activator_Offline_1", resourceCulture);
            }
        }
        public static string Activator_Offline_2 {
            get {
                return ResourceManager.GetString("Activator_Offline_2", resourceCulture);
            }
        }
        public static string Activator_ThankYou {
            get {
                return ResourceManager.GetString("Activator_ThankYou", resourceCulture);
            }
        }
        public static string Activator_Title {
            get {
                return ResourceManager.GetString("Activator_Title", resourceCulture);
            }
        }
        public static string Alert_Acl {
            get {
                return ResourceManager.GetString("Alert_Acl", resourceCulture);
            }
        }
        public static string Alert_AlreadyRunning {
            get {
                return ResourceManager.GetString("Alert_AlreadyRunning", resourceCulture);
            }
        }
        public static string Alert_Baudrate {
            get {
                return ResourceManager.GetString("Alert_Baudrate", resourceCulture);
            }
        }
        public static string Alert_Btn_Cancel {
            get {
                return ResourceManager.GetString("Alert_Btn_Cancel", resourceCulture);
            }
        }
        public static string Alert_Btn_No {
            get {
                return ResourceManager.GetString("Alert_Btn_No", resourceCulture);
            }
        }
        public static string Alert_Btn_Ok {
            get {
                return ResourceManager.GetString("Alert_Btn_Ok", resourceCulture);
            }
        }
        public static string Alert_Btn_SaveAnyway {
            get {
                return ResourceManager.GetString("Alert_Btn_SaveAnyway", resourceCulture);
            }
        }
        public static string Alert_Btn_Yes {
            get {
                return ResourceManager.GetString("Alert_Btn_Yes", resourceCulture);
            }
        }
        public static string Alert_Delete_All {
            get {
                return ResourceManager.GetString("Alert_Delete_All", resourceCulture);
            }
        }
        public static string Alert_Delete_Pair {
            get {
                return ResourceManager.GetString("Alert_Delete_Pair", resourceCulture);
            }
        }
        public static string Alert_NoService {
            get {
                return ResourceManager.GetString("Alert_NoService", resourceCulture);
            }
        }
        public static string Alert_Printers {
            get {
                return ResourceManager.GetString("Alert_Printers", resourceCulture);
            }
        }
        public static string Alert_Wiring {
            get {
                return ResourceManager.GetString("Alert_Wiring", resourceCulture);
            }
        }
        public static string Break_Break_Btn {
            get {
                return ResourceManager.GetString("Break_Break_Btn", resourceCulture);
            }
        }
        public static string Break_Break_Hint {
            get {
                return ResourceManager.GetString("Break_Break_Hint", resourceCulture);
            }
        }
        public static string Break_Restore_Btn {
            get {
                return ResourceManager.GetString("Break_Restore_Btn", resourceCulture);
            }
        }
        public static string Break_Restore_Hint {
            get {
                return ResourceManager.GetString("Break_Restore_Hint", resourceCulture);
            }
        }
        public static string Break_Status_Broken {
            get {
                return ResourceManager.GetString("Break_Status_Broken", resourceCulture);
            }
        }
        public static string Break_Status_Conn {
            get {
                return ResourceManager.GetString("Break_Status_Conn", resourceCulture);
            }
        }
        public static string Complex_Edit_Hint {
            get {
                return ResourceManager.GetString("Complex_Edit_Hint", resourceCulture);
            }
        }
        public static string Complex_In {
            get {
                return ResourceManager.GetString("Complex_In", resourceCulture);
            }
        }
        public static string Complex_OldName {
            get {
                return ResourceManager.GetString("Complex_OldName", resourceCulture);
            }
        }
        public static string Complex_Out {
            get {
                return ResourceManager.GetString("Complex_Out", resourceCulture);
            }
        }
        public static string Confirm_DeleteAll {
            get {
                return ResourceManager.GetString("Confirm_DeleteAll", resourceCulture);
            }
        }
        public static string Confirm_DeleteSelected {
            get {
                return ResourceManager.GetString("Confirm_DeleteSelected", resourceCulture);
            }
        }
        public static string Edit_Button_Create {
            get {
                return ResourceManager.GetString("Edit_Button_Create", resourceCulture);
            }
        }
        public static string Edit_Button_Discard {
            get {
                return ResourceManager.GetString("Edit_Button_Discard", resourceCulture);
            }
        }
        public static string Edit_Button_Save {
            get {
                return ResourceManager.GetString("Edit_Button_Save", resourceCulture);
            }
        }
        public static string Edit_Description {
            get {
                return ResourceManager.GetString("Edit_Description", resourceCulture);
            }
        }
        public static string Edit_Error_Create {
            get {
                return ResourceManager.GetString("Edit_Error_Create", resourceCulture);
            }
        }
        public static string Edit_Header_Pinout {
            get {
                return ResourceManager.GetString("Edit_Header_Pinout", resourceCulture);
            }
        }
        public static string Edit_Header_Props {
            get {
                return ResourceManager.GetString("Edit_Header_Props", resourceCulture);
            }
        }
        public static string Edit_Hint_Optional {
            get {
                return ResourceManager.GetString("Edit_Hint_Optional", resourceCulture);
            }
        }
        public static string Edit_PairName {
            get {
                return ResourceManager.GetString("Edit_PairName", resourceCulture);
            }
        }
        public static string Edit_Pinout_Hint {
            get {
                return ResourceManager.GetString("Edit_Pinout_Hint", resourceCulture);
            }
        }
        public static string Edit_Pinout_Scheme {
            get {
                return ResourceManager.GetString("Edit_Pinout_Scheme", resourceCulture);
            }
        }
        public static string Edit_Port_Main {
            get {
                return ResourceManager.GetString("Edit_Port_Main", resourceCulture);
            }
        }
        public static string Edit_Port_Parities {
            get {
                return ResourceManager.GetString("Edit_Port_Parities", resourceCulture);
            }
        }
        public static string Edit_Port_Props {
            get {
                return ResourceManager.GetString("Edit_Port_Props", resourceCulture);
            }
        }
        public static string Edit_Ports {
            get {
                return ResourceManager.GetString("Edit_Ports", resourceCulture);
            }
        }
        public static string Edit_SaveAndIgnoreErrors {
            get {
                return ResourceManager.GetString("Edit_SaveAndIgnoreErrors", resourceCulture);
            }
        }
        public static string Edit_StrictBaudrate_Checkbox {
            get {
                return ResourceManager.GetString("Edit_StrictBaudrate_Checkbox", resourceCulture);
            }
        }
        public static string Edit_StrictBaudrate_Hint {
            get {
                return ResourceManager.GetString("Edit_StrictBaudrate_Hint", resourceCulture);
            }
        }
        public static string Edit_ThereAreErrors {
            get {
                return ResourceManager.GetString("Edit_ThereAreErrors", resourceCulture);
            }
        }
        public static string Edit_Title {
            get {
                return ResourceManager.GetString("Edit_Title", resourceCulture);
            }
        }
        public static string Edit_UserSession_Checkbox {
            get {
                return ResourceManager.GetString("Edit_UserSession_Checkbox", resourceCulture);
            }
        }
        public static string Edit_UserSession_Hint {
            get {
                return ResourceManager.GetString("Edit_UserSession_Hint", resourceCulture);
            }
        }
        public static string EditorReset_Confirmation {
            get {
                return ResourceManager.GetString("EditorReset_Confirmation", resourceCulture);
            }
        }
        public static string Error_Acl_Header {
            get {
                return ResourceManager.GetString("Error_Acl_Header", resourceCulture);
            }
        }
        public static string Error_Add {
            get {
                return ResourceManager.GetString("Error_Add", resourceCulture);
            }
        }
        public static string Error_AtLeastOne {
            get {
                return ResourceManager.GetString("Error_AtLeastOne", resourceCulture);
            }
        }
        public static string Error_Bundle {
            get {
                return ResourceManager.GetString("Error_Bundle", resourceCulture);
            }
        }
        public static string Error_Configure {
            get {
                return ResourceManager.GetString("Error_Configure", resourceCulture);
            }
        }
        public static string Error_Mask_Empty {
            get {
                return ResourceManager.GetString("Error_Mask_Empty", resourceCulture);
            }
        }
        public static string Error_Mask_TooLong {
            get {
                return ResourceManager.GetString("Error_Mask_TooLong", resourceCulture);
            }
        }
        public static string Error_NoPorts {
            get {
                return ResourceManager.GetString("Error_NoPorts", resourceCulture);
            }
        }
        public static string Error_PortNameEmpty {
            get {
                return ResourceManager.GetString("Error_PortNameEmpty", resourceCulture);
            }
        }
        public static string Error_PortUsed {
            get {
                return ResourceManager.GetString("Error_PortUsed", resourceCulture);
            }
        }
        public static string Error_PortWrongChar {
            get {
                return ResourceManager.GetString("Error_PortWrongChar", resourceCulture);
            }
        }
        public static string Error_Twice {
            get {
                return ResourceManager.GetString("Error_Twice", resourceCulture);
            }
        }
        public static string FlowControl_HW {
            get {
                return ResourceManager.GetString("FlowControl_HW", resourceCulture);
            }
        }
        public static string FlowControl_None {
            get {
                return ResourceManager.GetString("FlowControl_None", resourceCulture);
            }
        }
        public static string FlowControl_SW {
            get {
                return ResourceManager.GetString("FlowControl_SW", resourceCulture);
            }
        }
        public static string IDSA_badlocaltime {
            get {
                return ResourceManager.GetString("IDSA_badlocaltime", resourceCulture);
            }
        }
        public static string IDSA_btn_activate {
            get {
                return ResourceManager.GetString("IDSA_btn_activate", resourceCulture);
            }
        }
        public static string IDSA_btn_activate_later {
            get {
                return ResourceManager.GetString("IDSA_btn_activate_later", resourceCulture);
            }
        }
        public static string IDSA_btn_activate_manually {
            get {
                return ResourceManager.GetString("IDSA_btn_activate_manually", resourceCulture);
            }
        }
        public static string IDSA_btn_load_act {
            get {
                return ResourceManager.GetString("IDSA_btn_load_act", resourceCulture);
            }
        }
        public static string IDSA_btn_ok {
            get {
                return ResourceManager.GetString("IDSA_btn_ok", resourceCulture);
            }
        }
        public static string IDSA_btn_ordernow {
            get {
                return ResourceManager.GetString("IDSA_btn_ordernow", resourceCulture);
            }
        }
        public static string IDSA_btn_save_activate {
            get {
                return ResourceManager.GetString("IDSA_btn_save_activate", resourceCulture);
            }
        }
        public static string IDSA_btn_tryagain {
            get {
                return ResourceManager.GetString("IDSA_btn_tryagain", resourceCulture);
            }
        }
        public static string IDSA_btn_upd_info {
            get {
                return ResourceManager.GetString("IDSA_btn_upd_info", resourceCulture);
            }
        }
        public static string IDSA_cant_activate_ask_us {
            get {
                return ResourceManager.GetString("IDSA_cant_activate_ask_us", resourceCulture);
            }
        }
        public static string IDSA_continue {
            get {
                return ResourceManager.GetString("IDSA_continue", resourceCulture);
            }
        }
        public static string IDSA_continue_demo {
            get {
                return ResourceManager.GetString("IDSA_continue_demo", resourceCulture);
            }
        }
        public static string IDSA_enter_code {
            get {
                return ResourceManager.GetString("IDSA_enter_code", resourceCulture);
            }
        }
        public static string IDSA_enter_info {
            get {
                return ResourceManager.GetString("IDSA_enter_info", resourceCulture);
            }
        }
        public static string IDSA_err_badlocaltime {
            get {
                return ResourceManager.GetString("IDSA_err_badlocaltime", resourceCulture);
            }
        }
        public static string IDSA_err_banned {
            get {
                return ResourceManager.GetString("IDSA_err_banned", resourceCulture);
            }
        }
        public static string IDSA_err_wrong_code {
            get {
                return ResourceManager.GetString("IDSA_err_wrong_code", resourceCulture);
            }
        }
        public static string IDSA_err_wrong_version {
            get {
                return ResourceManager.GetString("IDSA_err_wrong_version", resourceCulture);
            }
        }
        public static string IDSA_error_details {
            get {
                return ResourceManager.GetString("IDSA_error_details", resourceCulture);
            }
        }
        public static string IDSA_error_key_banned {
            get {
                return ResourceManager.GetString("IDSA_error_key_banned", resourceCulture);
            }
        }
        public static string IDSA_exit {
            get {
                return ResourceManager.GetString("IDSA_exit", resourceCulture);
            }
        }
        public static string IDSA_expired {
            get {
                return ResourceManager.GetString("IDSA_expired", resourceCulture);
            }
        }
        public static string IDSA_failed_reactivate {
            get {
                return ResourceManager.GetString("IDSA_failed_reactivate", resourceCulture);
            }
        }
        public static string IDSA_generic_cant_activate {
            get {
                return ResourceManager.GetString("IDSA_generic_cant_activate", resourceCulture);
            }
        }
        public static string IDSA_max_hids {
            get {
                return ResourceManager.GetString("IDSA_max_hids", resourceCulture);
            }
        }
        public static string IDSA_message_success {
            get {
                return ResourceManager.GetString("IDSA_message_success", resourceCulture);
            }
        }
        public static string IDSA_msg_maxhids {
            get {
                return ResourceManager.GetString("IDSA_msg_maxhids", resourceCulture);
            }
        }
        public static string IDSA_msg_maxhids_update {
            get {
                return ResourceManager.GetString("IDSA_msg_maxhids_update", resourceCulture);
            }
        }
        public static string IDSA_msg_nolink {
            get {
                return ResourceManager.GetString("IDSA_msg_nolink", resourceCulture);
            }
        }
        public static string IDSA_need_activate {
            get {
                return ResourceManager.GetString("IDSA_need_activate", resourceCulture);
            }
        }
        public static string IDSA_setdatetime {
            get {
                return ResourceManager.GetString("IDSA_setdatetime", resourceCulture);
            }
        }
        public static string IDSA_support_email {
            get {
                return ResourceManager.GetString("IDSA_support_email", resourceCulture);
            }
        }
        public static string IDSA_time_backward {
            get {
                return ResourceManager.GetString("IDSA_time_backward", resourceCulture);
            }
        }
        public static string IDSA_title_activation {
            get {
                return ResourceManager.GetString("IDSA_title_activation", resourceCulture);
            }
        }
        public static string IDSA_title_cant_reactivate_anymore {
            get {
                return ResourceManager.GetString("IDSA_title_cant_reactivate_anymore", resourceCulture);
            }
        }
        public static string IDSA_title_error {
            get {
                return ResourceManager.GetString("IDSA_title_error", resourceCulture);
            }
        }
        public static string IDSA_title_failed {
            get {
                return ResourceManager.GetString("IDSA_title_failed", resourceCulture);
            }
        }
        public static string IDSA_title_manually {
            get {
                return ResourceManager.GetString("IDSA_title_manually", resourceCulture);
            }
        }
        public static string IDSA_title_other_error {
            get {
                return ResourceManager.GetString("IDSA_title_other_error", resourceCulture);
            }
        }
        public static string IDSA_title_reactivation_required {
            get {
                return ResourceManager.GetString("IDSA_title_reactivation_required", resourceCulture);
            }
        }
        public static string IDSA_title_success {
            get {
                return ResourceManager.GetString("IDSA_title_success", resourceCulture);
            }
        }
        public static string IDSA_trial_blocked {
            get {
                return ResourceManager.GetString("IDSA_trial_blocked", resourceCulture);
            }
        }
        public static string IDSA_trial_left {
            get {
                return ResourceManager.GetString("IDSA_trial_left", resourceCulture);
            }
        }
        public static string IDSA_wrong_hid {
            get {
                return ResourceManager.GetString("IDSA_wrong_hid", resourceCulture);
            }
        }
        public static string Info_AccessList {
            get {
                return ResourceManager.GetString("Info_AccessList", resourceCulture);
            }
        }
        public static string Info_BaudrateEmulation {
            get {
                return ResourceManager.GetString("Info_BaudrateEmulation", resourceCulture);
            }
        }
        public static string Info_Button_Delete {
            get {
                return ResourceManager.GetString("Info_Button_Delete", resourceCulture);
            }
        }
        public static string Info_Button_Edit {
            get {
                return ResourceManager.GetString("Info_Button_Edit", resourceCulture);
            }
        }
        public static string Info_Bytes {
            get {
                return ResourceManager.GetString("Info_Bytes", resourceCulture);
            }
        }
        public static string Info_ComStatus {
            get {
                return ResourceManager.GetString("Info_ComStatus", resourceCulture);
            }
        }
        public static string Info_OpenBy {
            get {
                return ResourceManager.GetString("Info_OpenBy", resourceCulture);
            }
        }
        public static string Info_Pinout {
            get {
                return ResourceManager.GetString("Info_Pinout", resourceCulture);
            }
        }
        public static string Info_Recv {
            get {
                return ResourceManager.GetString("Info_Recv", resourceCulture);
            }
        }
        public static string Info_Sent {
            get {
                return ResourceManager.GetString("Info_Sent", resourceCulture);
            }
        }
        public static string Info_Sent_Recv {
            get {
                return ResourceManager.GetString("Info_Sent_Recv", resourceCulture);
            }
        }
        public static string Info_Settings {
            get {
                return ResourceManager.GetString("Info_Settings", resourceCulture);
            }
        }
        public static string Info_Status {
            get {
                return ResourceManager.GetString("Info_Status", resourceCulture);
            }
        }
        public static string Info_UserSession {
            get {
                return ResourceManager.GetString("Info_UserSession", resourceCulture);
            }
        }
        public static string Join_Edit_Hint {
            get {
                return ResourceManager.GetString("Join_Edit_Hint", resourceCulture);
            }
        }
        public static string Join_Into {
            get {
                return ResourceManager.GetString("Join_Into", resourceCulture);
            }
        }
        public static string Join_Into_Info {
            get {
                return ResourceManager.GetString("Join_Into_Info", resourceCulture);
            }
        }
        public static string Join_OldName {
            get {
                return ResourceManager.GetString("Join_OldName", resourceCulture);
            }
        }
        public static string Join_Ports {
            get {
                return ResourceManager.GetString("Join_Ports", resourceCulture);
            }
        }
        public static string locoLocaleCode {
            get {
                return ResourceManager.GetString("locoLocaleCode", resourceCulture);
            }
        }
        public static string locoLocaleName {
            get {
                return ResourceManager.GetString("locoLocaleName", resourceCulture);
            }
        }
        public static string Log_Autoscroll {
            get {
                return ResourceManager.GetString("Log_Autoscroll", resourceCulture);
            }
        }
        public static string Log_Clear {
            get {
                return ResourceManager.GetString("Log_Clear", resourceCulture);
            }
        }
        public static string Log_ClearFailed {
            get {
                return ResourceManager.GetString("Log_ClearFailed", resourceCulture);
            }
        }
        public static string Log_Copy {
            get {
                return ResourceManager.GetString("Log_Copy", resourceCulture);
            }
        }
        public static string Log_FailedRead {
            get {
                return ResourceManager.GetString("Log_FailedRead", resourceCulture);
            }
        }
        public static string Log_Save {
            get {
                return ResourceManager.GetString("Log_Save", resourceCulture);
            }
        }
        public static string Loopback_Edit_Hint {
            get {
                return ResourceManager.GetString("Loopback_Edit_Hint", resourceCulture);
            }
        }
        public static string Loopback_OldName {
            get {
                return ResourceManager.GetString("Loopback_OldName", resourceCulture);
            }
        }
        public static string Loopback_Port {
            get {
                return ResourceManager.GetString("Loopback_Port", resourceCulture);
            }
        }
        public static string Menu_Create {
            get {
                return ResourceManager.GetString("Menu_Create", resourceCulture);
            }
        }
        public static string Menu_DeleteAll {
            get {
                return ResourceManager.GetString("Menu_DeleteAll", resourceCulture);
            }
        }
        public static string Menu_Help {
            get {
                return ResourceManager.GetString("Menu_Help", resourceCulture);
            }
        }
        public static string Menu_Help_About {
            get {
                return ResourceManager.GetString("Menu_Help_About", resourceCulture);
            }
        }
        public static string Menu_Help_Activate {
            get {
                return ResourceManager.GetString("Menu_Help_Activate", resourceCulture);
            }
        }
        public static string Menu_Help_Man {
            get {
                return ResourceManager.GetString("Menu_Help_Man", resourceCulture);
            }
        }
        public static string Menu_Help_SDKMan {
            get {
                return ResourceManager.GetString("Menu_Help_SDKMan", resourceCulture);
            }
        }
        public static string Menu_Help_Update {
            get {
                return ResourceManager.GetString("Menu_Help_Update", resourceCulture);
            }
        }
        public static string Menu_Options {
            get {
                return ResourceManager.GetString("Menu_Options", resourceCulture);
            }
        }
        public static string Menu_Options_Backup {
            get {
                return ResourceManager.GetString("Menu_Options_Backup", resourceCulture);
            }
        }
        public static string Menu_Options_ConfirmDelete {
            get {
                return ResourceManager.GetString("Menu_Options_ConfirmDelete", resourceCulture);
            }
        }
        public static string Menu_Options_Printers {
            get {
                return ResourceManager.GetString("Menu_Options_Printers", resourceCulture);
            }
        }
        public static string Menu_Options_Printers_NotAdmin {
            get {
                return ResourceManager.GetString("Menu_Options_Printers_NotAdmin", resourceCulture);
            }
        }
        public static string Menu_Options_Restore {
            get {
                return ResourceManager.GetString("Menu_Options_Restore", resourceCulture);
            }
        }
        public static string Menu_Options_StrictBaudrate {
            get {
                return ResourceManager.GetString("Menu_Options_StrictBaudrate", resourceCulture);
            }
        }
        public static string Menu_ProOnly {
            get {
                return ResourceManager.GetString("Menu_ProOnly", resourceCulture);
            }
        }
        public static string Merge_Edit_Hint {
            get {
                return ResourceManager.GetString("Merge_Edit_Hint", resourceCulture);
            }
        }
        public static string Merge_Error_2Ports {
            get {
                return ResourceManager.GetString("Merge_Error_2Ports", resourceCulture);
            }
        }
        public static string Merge_OldName {
            get {
                return ResourceManager.GetString("Merge_OldName", resourceCulture);
            }
        }
        public static string Merge_Ports {
            get {
                return ResourceManager.GetString("Merge_Ports", resourceCulture);
            }
        }
        public static string Merge_Ports_Info {
            get {
                return ResourceManager.GetString("Merge_Ports_Info", resourceCulture);
            }
        }
        public static string Msg_Pro {
            get {
                return ResourceManager.GetString("Msg_Pro", resourceCulture);
            }
        }
        public static string NoArm_Share {
            get {
                return ResourceManager.GetString("NoArm_Share", resourceCulture);
            }
        }
        public static string NoArm_Switch {
            get {
                return ResourceManager.GetString("NoArm_Switch", resourceCulture);
            }
        }
        public static string Pair_Edit_Hint {
            get {
                return ResourceManager.GetString("Pair_Edit_Hint", resourceCulture);
            }
        }
        public static string Pair_Error_Itself {
            get {
                return ResourceManager.GetString("Pair_Error_Itself", resourceCulture);
            }
        }
        public static string Perm_Header {
            get {
                return ResourceManager.GetString("Perm_Header", resourceCulture);
            }
        }
        public static string Perm_Placeholder {
            get {
                return ResourceManager.GetString("Perm_Placeholder", resourceCulture);
            }
        }
        public static string Placeholder_ProFeature {
            get {
                return ResourceManager.GetString("Placeholder_ProFeature", resourceCulture);
            }
        }
        public static string Port_Acl {
            get {
                return ResourceManager.GetString("Port_Acl", resourceCulture);
            }
        }
        public static string Port_Main {
            get {
                return ResourceManager.GetString("Port_Main", resourceCulture);
            }
        }
        public static string Port_Perm_Read {
            get {
                return ResourceManager.GetString("Port_Perm_Read", resourceCulture);
            }
        }
        public static string Port_Perm_Write {
            get {
                return ResourceManager.GetString("Port_Perm_Write", resourceCulture);
            }
        }
        public static string Port_Permissions {
            get {
                return ResourceManager.GetString("Port_Permissions", resourceCulture);
            }
        }
        public static string Port_Real {
            get {
                return ResourceManager.GetString("Port_Real", resourceCulture);
            }
        }
        public static string Port_Real_Baudrate {
            get {
                return ResourceManager.GetString("Port_Real_Baudrate", resourceCulture);
            }
        }
        public static string Port_Real_Custom_Radio {
            get {
                return ResourceManager.GetString("Port_Real_Custom_Radio", resourceCulture);
            }
        }
        public static string Port_Real_Databits {
            get {
                return ResourceManager.GetString("Port_Real_Databits", resourceCulture);
            }
        }
        public static string Port_Real_FlowControl {
            get {
                return ResourceManager.GetString("Port_Real_FlowControl", resourceCulture);
            }
        }
        public static string Port_Real_Match_Hint {
            get {
                return ResourceManager.GetString("Port_Real_Match_Hint", resourceCulture);
            }
        }
        public static string Port_Real_Match_Radio {
            get {
                return ResourceManager.GetString("Port_Real_Match_Radio", resourceCulture);
            }
        }
        public static string Port_Real_Parity {
            get {
                return ResourceManager.GetString("Port_Real_Parity", resourceCulture);
            }
        }
        public static string Port_Real_Stopbits {
            get {
                return ResourceManager.GetString("Port_Real_Stopbits", resourceCulture);
            }
        }
        public static string PortList_NoConnections {
            get {
                return ResourceManager.GetString("PortList_NoConnections", resourceCulture);
            }
        }
        public static string Redirect_Edit_Hint {
            get {
                return ResourceManager.GetString("Redirect_Edit_Hint", resourceCulture);
            }
        }
        public static string Redirect_From {
            get {
                return ResourceManager.GetString("Redirect_From", resourceCulture);
            }
        }
        public static string Redirect_OldName {
            get {
                return ResourceManager.GetString("Redirect_OldName", resourceCulture);
            }
        }
        public static string Redirect_To {
            get {
                return ResourceManager.GetString("Redirect_To", resourceCulture);
            }
        }
        public static string Redirect_To_Info {
            get {
                return ResourceManager.GetString("Redirect_To_Info", resourceCulture);
            }
        }
        public static string SDK_Ad_btn_More {
            get {
                return ResourceManager.GetString("SDK_Ad_btn_More", resourceCulture);
            }
        }
        public static string SDK_Ad_btn_notnow {
            get {
                return ResourceManager.GetString("SDK_Ad_btn_notnow", resourceCulture);
            }
        }
        public static string SDK_Ad_Text {
            get {
                return ResourceManager.GetString("SDK_Ad_Text", resourceCulture);
            }
        }
        public static string SDK_Ad_Title {
            get {
                return ResourceManager.GetString("SDK_Ad_Title", resourceCulture);
            }
        }
        public static string Share_Edit_Hint {
            get {
                return ResourceManager.GetString("Share_Edit_Hint", resourceCulture);
            }
        }
        public static string Share_Error_Real {
            get {
                return ResourceManager.GetString("Share_Error_Real", resourceCulture);
            }
        }
        public static string Share_Error_SetPermission {
            get {
                return ResourceManager.GetString("Share_Error_SetPermission", resourceCulture);
            }
        }
        public static string Share_Error_Shared {
            get {
                return ResourceManager.GetString("Share_Error_Shared", resourceCulture);
            }
        }
        public static string Share_ExtApps {
            get {
                return ResourceManager.GetString("Share_ExtApps", resourceCulture);
            }
        }
        public static string Share_Info_Apps_Placeholder {
            get {
                return ResourceManager.GetString("Share_Info_Apps_Placeholder", resourceCulture);
            }
        }
        public static string Share_OldName {
            get {
                return ResourceManager.GetString("Share_OldName", resourceCulture);
            }
        }
        public static string Share_RealPort {
            get {
                return ResourceManager.GetString("Share_RealPort", resourceCulture);
            }
        }
        public static string Shared_To {
            get {
                return ResourceManager.GetString("Shared_To", resourceCulture);
            }
        }
        public static string Split_Edit_Hint {
            get {
                return ResourceManager.GetString("Split_Edit_Hint", resourceCulture);
            }
        }
        public static string Split_Into {
            get {
                return ResourceManager.GetString("Split_Into", resourceCulture);
            }
        }
        public static string Split_OldName {
            get {
                return ResourceManager.GetString("Split_OldName", resourceCulture);
            }
        }
        public static string Split_Port {
            get {
                return ResourceManager.GetString("Split_Port", resourceCulture);
            }
        }
        public static string StartPane_Features {
            get {
                return ResourceManager.GetString("StartPane_Features", resourceCulture);
            }
        }
        public static string StartPane_Header {
            get {
                return ResourceManager.GetString("StartPane_Header", resourceCulture);
            }
        }
        public static string StartPane_Help {
            get {
                return ResourceManager.GetString("StartPane_Help", resourceCulture);
            }
        }
        public static string StartPane_Man {
            get {
                return ResourceManager.GetString("StartPane_Man", resourceCulture);
            }
        }
        public static string StartPane_Support {
            get {
                return ResourceManager.GetString("StartPane_Support", resourceCulture);
            }
        }
        public static string StartPane_WhatsNew {
            get {
                return ResourceManager.GetString("StartPane_WhatsNew", resourceCulture);
            }
        }
        public static string Status_Closed {
            get {
                return ResourceManager.GetString("Status_Closed", resourceCulture);
            }
        }
        public static string Status_Disabled {
            get {
                return ResourceManager.GetString("Status_Disabled", resourceCulture);
            }
        }
        public static string Status_Enabled {
            get {
                return ResourceManager.GetString("Status_Enabled", resourceCulture);
            }
        }
        public static string Status_Open {
            get {
                return ResourceManager.GetString("Status_Open", resourceCulture);
            }
        }
        public static string Switch_Edit_Hint {
            get {
                return ResourceManager.GetString("Switch_Edit_Hint", resourceCulture);
            }
        }
        public static string Switch_Error_NameUsed {
            get {
                return ResourceManager.GetString("Switch_Error_NameUsed", resourceCulture);
            }
        }
        public static string Switch_Into {
            get {
                return ResourceManager.GetString("Switch_Into", resourceCulture);
            }
        }
        public static string Switch_Link {
            get {
                return ResourceManager.GetString("Switch_Link", resourceCulture);
            }
        }
        public static string Switch_OldName {
            get {
                return ResourceManager.GetString("Switch_OldName", resourceCulture);
            }
        }
        public static string Switch_Ports {
            get {
                return ResourceManager.GetString("Switch_Ports", resourceCulture);
            }
        }
        public static string Switch_PortsUsed {
            get {
                return ResourceManager.GetString("Switch_PortsUsed", resourceCulture);
            }
        }
        public static string Tab_All {
            get {
                return ResourceManager.GetString("Tab_All", resourceCulture);
            }
        }
        public static string Tab_Complex {
            get {
                return ResourceManager.GetString("Tab_Complex", resourceCulture);
            }
        }
        public static string Tab_Join {
            get {
                return ResourceManager.GetString("Tab_Join", resourceCulture);
            }
        }
        public static string Tab_Loopback {
            get {
                return ResourceManager.GetString("Tab_Loopback", resourceCulture);
            }
        }
        public static string Tab_Merge {
            get {
                return ResourceManager.GetString("Tab_Merge", resourceCulture);
            }
        }
        public static string Tab_Pair {
            get {
                return ResourceManager.GetString("Tab_Pair", resourceCulture);
            }
        }
        public static string Tab_Redirect {
            get {
                return ResourceManager.GetString("Tab_Redirect", resourceCulture);
            }
        }
        public static string Tab_Share {
            get {
                return ResourceManager.GetString("Tab_Share", resourceCulture);
            }
        }
        public static string Tab_Split {
            get {
                return ResourceManager.GetString("Tab_Split", resourceCulture);
            }
        }
        public static string Tab_Switch {
            get {
                return ResourceManager.GetString("Tab_Switch", resourceCulture);
            }
        }
        public static string Updater_Error {
            get {
                return ResourceManager.GetString("Updater_Error", resourceCulture);
            }
        }
        public static string Updater_NoUpdates {
            get {
                return ResourceManager.GetString("Updater_NoUpdates", resourceCulture);
            }
        }
        public static string Wiring_Loopback {
            get {
                return ResourceManager.GetString("Wiring_Loopback", resourceCulture);
            }
        }
        public static string Wiring_Standard {
            get {
                return ResourceManager.GetString("Wiring_Standard", resourceCulture);
            }
        }
        public static string Wizard_Upgrade {
            get {
                return ResourceManager.GetString("Wizard_Upgrade", resourceCulture);
            }
        }
    }
}
