namespace StripView.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("StripView.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap ftlogo {
            get {
                object obj = ResourceManager.GetObject("ftlogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0____1_ {
            get {
                return ResourceManager.GetString("MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0____1_", resourceCulture);
            }
        }
        
        internal static string MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0___Another_process_is_using_that_port_ {
            get {
                return ResourceManager.GetString("MainForm_An_error_occurred_when_trying_to_initialize_the_Cyrano_protocol_on_port__0___Another_process_is_using_that_port_", resourceCulture);
            }
        }
        
        internal static string MainForm_Are_you_sure_you_want_to_remove_the_image {
            get {
                return ResourceManager.GetString("MainForm_Are_you_sure_you_want_to_remove_the_image", resourceCulture);
            }
        }
        
        internal static string MainForm_Error {
            get {
                return ResourceManager.GetString("MainForm_Error", resourceCulture);
            }
        }
        
        internal static string MainForm_Minutes {
            get {
                return ResourceManager.GetString("MainForm_Minutes", resourceCulture);
            }
        }
        
        internal static string MainForm_Network_Strip {
            get {
                return ResourceManager.GetString("MainForm_Network_Strip", resourceCulture);
            }
        }
        
        internal static string MainForm_None {
            get {
                return ResourceManager.GetString("MainForm_None", resourceCulture);
            }
        }
        
        internal static string MainForm_Open_Advertisement_Image {
            get {
                return ResourceManager.GetString("MainForm_Open_Advertisement_Image", resourceCulture);
            }
        }
        
        internal static string MainForm_Open_Logo_Image {
            get {
                return ResourceManager.GetString("MainForm_Open_Logo_Image", resourceCulture);
            }
        }
        
        internal static string MainForm_Please_select_an_image_to_remove_ {
            get {
                return ResourceManager.GetString("MainForm_Please_select_an_image_to_remove_", resourceCulture);
            }
        }
        
        internal static string MainForm_Remove_Image {
            get {
                return ResourceManager.GetString("MainForm_Remove_Image", resourceCulture);
            }
        }
        
        internal static string MainForm_ScreenDimensions {
            get {
                return ResourceManager.GetString("MainForm_ScreenDimensions", resourceCulture);
            }
        }
        
        internal static string MainForm_Seconds {
            get {
                return ResourceManager.GetString("MainForm_Seconds", resourceCulture);
            }
        }
        
        internal static string MainForm_Select {
            get {
                return ResourceManager.GetString("MainForm_Select", resourceCulture);
            }
        }
        
        internal static string MainForm_Select_Left_Fencer_Photo {
            get {
                return ResourceManager.GetString("MainForm_Select_Left_Fencer_Photo", resourceCulture);
            }
        }
        
        internal static string MainForm_Select_Right_Fencer_Photo {
            get {
                return ResourceManager.GetString("MainForm_Select_Right_Fencer_Photo", resourceCulture);
            }
        }
        
        internal static string MainForm_Serial {
            get {
                return ResourceManager.GetString("MainForm_Serial", resourceCulture);
            }
        }
        
        internal static string MainForm_The_selected_image_is_already_in_the_file_list_ {
            get {
                return ResourceManager.GetString("MainForm_The_selected_image_is_already_in_the_file_list_", resourceCulture);
            }
        }
        
        internal static string MiniStripViewForm_Ending {
            get {
                return ResourceManager.GetString("MiniStripViewForm_Ending", resourceCulture);
            }
        }
        
        internal static string MiniStripViewForm_Halted {
            get {
                return ResourceManager.GetString("MiniStripViewForm_Halted", resourceCulture);
            }
        }
        
        internal static string MiniStripViewForm_MedicalBreak {
            get {
                return ResourceManager.GetString("MiniStripViewForm_MedicalBreak", resourceCulture);
            }
        }
        
        internal static string MiniStripViewForm_On_Break {
            get {
                return ResourceManager.GetString("MiniStripViewForm_On_Break", resourceCulture);
            }
        }
        
        internal static string MiniStripViewForm_Strip {
            get {
                return ResourceManager.GetString("MiniStripViewForm_Strip", resourceCulture);
            }
        }
        
        internal static string MiniStripViewForm_Waiting_for_Bout {
            get {
                return ResourceManager.GetString("MiniStripViewForm_Waiting_for_Bout", resourceCulture);
            }
        }

        internal static string OperationModeForm_AutoStart {
            get {
                return ResourceManager.GetString("OperationModeForm_AutoStart", resourceCulture);
            }
        }

        internal static string Program_CorruptFile {
            get {
                return ResourceManager.GetString("Program_CorruptFile", resourceCulture);
            }
        }
        
        internal static string Program_CorruptFile2 {
            get {
                return ResourceManager.GetString("Program_CorruptFile2", resourceCulture);
            }
        }
        
        internal static string Program_Error {
            get {
                return ResourceManager.GetString("Program_Error", resourceCulture);
            }
        }
        
        internal static string Program_MaxNumInstances {
            get {
                return ResourceManager.GetString("Program_MaxNumInstances", resourceCulture);
            }
        }
        
        internal static string Program_StripView {
            get {
                return ResourceManager.GetString("Program_StripView", resourceCulture);
            }
        }
        
        internal static string SelectDataSourceForm_Clear_current_data_source_ {
            get {
                return ResourceManager.GetString("SelectDataSourceForm_Clear_current_data_source_", resourceCulture);
            }
        }
        
        internal static string SelectDataSourceForm_Data_Source {
            get {
                return ResourceManager.GetString("SelectDataSourceForm_Data_Source", resourceCulture);
            }
        }
        
        internal static string SelectDataSourceForm_Error {
            get {
                return ResourceManager.GetString("SelectDataSourceForm_Error", resourceCulture);
            }
        }
        
        internal static string SelectDataSourceForm_NeedPortNum {
            get {
                return ResourceManager.GetString("SelectDataSourceForm_NeedPortNum", resourceCulture);
            }
        }
        
        internal static string SelectDataSourceForm_NeedStripNum {
            get {
                return ResourceManager.GetString("SelectDataSourceForm_NeedStripNum", resourceCulture);
            }
        }
        
        internal static string SelectDataSourceForm_NoSerialPort {
            get {
                return ResourceManager.GetString("SelectDataSourceForm_NoSerialPort", resourceCulture);
            }
        }

        internal static string WatchModeMainForm_Error {
            get {
                return ResourceManager.GetString("WatchModeMainForm_Error", resourceCulture);
            }
        }
        
        internal static string WatchModeMainForm_Strip {
            get {
                return ResourceManager.GetString("WatchModeMainForm_Strip", resourceCulture);
            }
        }
    }
}
