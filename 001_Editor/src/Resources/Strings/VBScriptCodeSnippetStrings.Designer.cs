namespace Editor.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal class VBScriptCodeSnippetStrings {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal VBScriptCodeSnippetStrings() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Editor.Resources.Strings.VBScriptCodeSnippetStrings", typeof(VBScriptCodeSnippetStrings).Assembly);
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
        
        internal static string AddBSSnippetDescription {
            get {
                return ResourceManager.GetString("AddBSSnippetDescription", resourceCulture);
            }
        }
        
        internal static string ADOSnippetDescription {
            get {
                return ResourceManager.GetString("ADOSnippetDescription", resourceCulture);
            }
        }
        
        internal static string AutoCADSnippetDescription {
            get {
                return ResourceManager.GetString("AutoCADSnippetDescription", resourceCulture);
            }
        }
        
        internal static string BrwForFileSnippetDescription {
            get {
                return ResourceManager.GetString("BrwForFileSnippetDescription", resourceCulture);
            }
        }
        
        internal static string ChkDrwSnippetDescription {
            get {
                return ResourceManager.GetString("ChkDrwSnippetDescription", resourceCulture);
            }
        }
        
        internal static string ElseSnippetDescription {
            get {
                return ResourceManager.GetString("ElseSnippetDescription", resourceCulture);
            }
        }
        
        internal static string ForEachSnippetDescription {
            get {
                return ResourceManager.GetString("ForEachSnippetDescription", resourceCulture);
            }
        }
        
        internal static string ForSnippetDescription {
            get {
                return ResourceManager.GetString("ForSnippetDescription", resourceCulture);
            }
        }
        
        internal static string FSOSnippetDescription {
            get {
                return ResourceManager.GetString("FSOSnippetDescription", resourceCulture);
            }
        }
        
        internal static string IfSnippetDescription {
            get {
                return ResourceManager.GetString("IfSnippetDescription", resourceCulture);
            }
        }
        
        internal static string IncludeSnippetDescription {
            get {
                return ResourceManager.GetString("IncludeSnippetDescription", resourceCulture);
            }
        }
        
        internal static string InitScrnSnippetDescription {
            get {
                return ResourceManager.GetString("InitScrnSnippetDescription", resourceCulture);
            }
        }
        
        internal static string mcArcSnippetDescription {
            get {
                return ResourceManager.GetString("mcArcSnippetDescription", resourceCulture);
            }
        }
        
        internal static string mcDepthCutSnippetDescription {
            get {
                return ResourceManager.GetString("mcDepthCutSnippetDescription", resourceCulture);
            }
        }
        
        internal static string mcLeadsSnippetDescription {
            get {
                return ResourceManager.GetString("mcLeadsSnippetDescription", resourceCulture);
            }
        }
        
        internal static string mcLineSnippetDescription {
            get {
                return ResourceManager.GetString("mcLineSnippetDescription", resourceCulture);
            }
        }
        
        internal static string mcOverridesSnippetDescription {
            get {
                return ResourceManager.GetString("mcOverridesSnippetDescription", resourceCulture);
            }
        }
        
        internal static string mcPointSnippetDescription {
            get {
                return ResourceManager.GetString("mcPointSnippetDescription", resourceCulture);
            }
        }
        
        internal static string mcRectSnippetDescription {
            get {
                return ResourceManager.GetString("mcRectSnippetDescription", resourceCulture);
            }
        }
        
        internal static string MSESnippetDescription {
            get {
                return ResourceManager.GetString("MSESnippetDescription", resourceCulture);
            }
        }
        
        internal static string MSWSnippetDescription {
            get {
                return ResourceManager.GetString("MSWSnippetDescription", resourceCulture);
            }
        }
        
        internal static string NotepadSnippetDescription {
            get {
                return ResourceManager.GetString("NotepadSnippetDescription", resourceCulture);
            }
        }
        
        internal static string ResetAllSnippetDescription {
            get {
                return ResourceManager.GetString("ResetAllSnippetDescription", resourceCulture);
            }
        }
        
        internal static string SelectCaseSnippetDescription {
            get {
                return ResourceManager.GetString("SelectCaseSnippetDescription", resourceCulture);
            }
        }
        
        internal static string SelectSnippetDescription {
            get {
                return ResourceManager.GetString("SelectSnippetDescription", resourceCulture);
            }
        }
        
        internal static string WhileSnippetDescription {
            get {
                return ResourceManager.GetString("WhileSnippetDescription", resourceCulture);
            }
        }
        
        internal static string WSHSnippetDescription {
            get {
                return ResourceManager.GetString("WSHSnippetDescription", resourceCulture);
            }
        }
    }
}
