namespace EvdaRen.ElsaRenSDK.CameraArea.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("EvdaRen.ElsaRenSDK.CameraArea.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap setting {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("setting")));
            }
        }
        
        internal static global::System.Drawing.Bitmap setting_blue {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("setting_blue")));
            }
        }
    }
}
