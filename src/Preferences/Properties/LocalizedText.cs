/*
 * Gives lazy, cached access to a ResourceManager over this assembly's resources, plus a settable
 * culture value. Manager builds the manager on its first read and keeps it in a static field.
 */
namespace App.Preferences.Properties
{
	using System.Reflection;

	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class LocalizedText
	{
		private static global::System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// Stays null until Culture is assigned.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;

		internal LocalizedText()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager Manager 
		{
			get
			{
				// Only the first read builds the manager; later reads return the cached instance.
				if (object.ReferenceEquals(resourceMan, null))
				{
					// The resource base name comes from StringDecoder.DecodeString, and lookup
					// runs against the assembly that defines LocalizedText.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringDecoder.DecodeString(""), typeof(LocalizedText).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture 
		{
			get
			{
				// Returns whatever was last assigned, or null if nothing was.
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
	}
}
