/*
 * Exposes images embedded in the assembly's resources through static properties that share one
 * lazily created ResourceManager. Each image getter looks up an object by a name taken from
 * StringTable and casts it to Bitmap, using the culture last assigned to Culture. Set Culture
 * before reading an image if the lookup should use it.
 */
namespace App {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal AppResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on first access only and then reused; there is no locking,
                // so concurrent first calls may each build one, and the last one stored is kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringTable.GetString(371929), typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // A null culture makes the ResourceManager fall back to the current UI culture.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap CopyImage {
            get {
                // A missing resource yields null, so the property returns null; a resource that is
                // not a Bitmap makes the cast throw InvalidCastException.
                object obj = ResourceManager.GetObject(StringTable.GetString(372000), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SecondaryImage {
            get {
                object obj = ResourceManager.GetObject(StringTable.GetString(372013), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
