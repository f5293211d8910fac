// Stand-in for Odin Inspector and Odin Serializer (Sirenix.OdinInspector, Sirenix.Serialization, Sirenix.Utilities):
// the inspector attributes are no-ops; SerializedMonoBehaviour/SerializedScriptableObject are plain Unity bases;
// SerializationUtility writes UTF-8 JSON (Unity's field rules) for every DataFormat, so bytes survive a string round trip.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using UnityEngine;

namespace Sirenix.OdinInspector {
	public class SerializedMonoBehaviour : MonoBehaviour { }
	public class SerializedScriptableObject : ScriptableObject { }

	public enum InlineEditorModes { GUIOnly }

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public abstract class OdinNoOpAttribute : Attribute { }

	public sealed class BoxGroupAttribute : OdinNoOpAttribute {
		public bool ShowLabel = true;
		public BoxGroupAttribute(string group, float order = 0) { }
	}
	public sealed class HorizontalGroupAttribute : OdinNoOpAttribute {
		public HorizontalGroupAttribute(string group, float order = 0) { }
	}
	public sealed class TabGroupAttribute : OdinNoOpAttribute {
		public TabGroupAttribute(string group, string tab) { }
	}
	public sealed class FoldoutGroupAttribute : OdinNoOpAttribute {
		public float Order;
		public FoldoutGroupAttribute(string groupName) { }
	}
	public sealed class TitleGroupAttribute : OdinNoOpAttribute {
		public TitleGroupAttribute(string title) { }
	}

	public sealed class ShowIfAttribute : OdinNoOpAttribute {
		public ShowIfAttribute(string condition, object optionalValue = null, bool animate = true) { }
	}
	public sealed class HideIfAttribute : OdinNoOpAttribute {
		public HideIfAttribute(string condition, object optionalValue = null, bool animate = true) { }
	}
	public sealed class RequiredAttribute : OdinNoOpAttribute { }
	public sealed class InlinePropertyAttribute : OdinNoOpAttribute { }
	public sealed class HideLabelAttribute : OdinNoOpAttribute { }
	public sealed class ReadOnlyAttribute : OdinNoOpAttribute { }
	public sealed class DisplayAsStringAttribute : OdinNoOpAttribute { }
	public sealed class EnumToggleButtonsAttribute : OdinNoOpAttribute { }
	public sealed class PreviewFieldAttribute : OdinNoOpAttribute { }
	public sealed class LabelWidthAttribute : OdinNoOpAttribute {
		public LabelWidthAttribute(float width) { }
	}
	public sealed class MinValueAttribute : OdinNoOpAttribute {
		public MinValueAttribute(double minValue) { }
	}
	public sealed class MaxValueAttribute : OdinNoOpAttribute {
		public MaxValueAttribute(double maxValue) { }
	}
	public sealed class PropertyRangeAttribute : OdinNoOpAttribute {
		public PropertyRangeAttribute(double min, double max) { }
	}
	public sealed class MinMaxSliderAttribute : OdinNoOpAttribute {
		public MinMaxSliderAttribute(float minValue, float maxValue, bool showFields = false) { }
	}
	public sealed class PropertySpaceAttribute : OdinNoOpAttribute {
		public float SpaceBefore;
	}
	public sealed class ListDrawerSettingsAttribute : OdinNoOpAttribute {
		public bool DraggableItems, Expanded;
	}
	public sealed class TableListAttribute : OdinNoOpAttribute {
		public bool AlwaysExpanded, ShowIndexLabels;
	}
	public sealed class TableMatrixAttribute : OdinNoOpAttribute {
		public string VerticalTitle, HorizontalTitle;
	}
	public sealed class ButtonAttribute : OdinNoOpAttribute { }
	public sealed class ValueDropdownAttribute : OdinNoOpAttribute {
		public ValueDropdownAttribute(string valuesGetter) { }
	}
	public sealed class OnValueChangedAttribute : OdinNoOpAttribute {
		public OnValueChangedAttribute(string action) { }
	}
	public sealed class ValidateInputAttribute : OdinNoOpAttribute {
		public ValidateInputAttribute(string condition) { }
	}
	public sealed class InlineEditorAttribute : OdinNoOpAttribute {
		public InlineEditorAttribute(InlineEditorModes inlineEditorMode) { }
	}
	public sealed class FilePathAttribute : OdinNoOpAttribute {
		public bool RequireExistingPath;
		public string Extensions, ParentFolder;
	}
	public sealed class AssetListAttribute : OdinNoOpAttribute {
		public string Path;
	}
}

namespace Sirenix.Serialization {
	public enum DataFormat { Binary }

	// Recognised BY NAME by the Unity stand-in's loader ("OdinSerializeAttribute").
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class OdinSerializeAttribute : Attribute { }

	public static class SerializationUtility {
		static readonly JsonSerializerSettings settings = new JsonSerializerSettings {
			ContractResolver = new FieldsResolver(),
			TypeNameHandling = TypeNameHandling.Auto,
			ReferenceLoopHandling = ReferenceLoopHandling.Ignore
		};

		public static byte[] SerializeValue<T>(T value, DataFormat format) {
			return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value, typeof(T), settings));
		}

		public static T DeserializeValue<T>(byte[] bytes, DataFormat format) {
			if (bytes == null || bytes.Length == 0) {
				return default;
			}
			return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(bytes), settings);
		}

		// Unity's and Odin's rules: public fields and [SerializeField]/[OdinSerialize] fields (base classes too), never properties.
		sealed class FieldsResolver : DefaultContractResolver {
			protected override List<MemberInfo> GetSerializableMembers(Type type) {
				var members = new List<MemberInfo>();
				for (var t = type; t != null && t != typeof(object); t = t.BaseType) {
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) {
							continue;
						}
						if (f.IsPublic || f.IsDefined(typeof(SerializeField), true) || f.IsDefined(typeof(OdinSerializeAttribute), true)) {
							members.Add(f);
						}
					}
				}
				return members;
			}

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization) {
				var property = base.CreateProperty(member, memberSerialization);
				property.Readable = property.Writable = true;
				return property;
			}
		}
	}
}

namespace Sirenix.Utilities {
	public static class CollectionExtensions {
		public static void AddRange<T>(this HashSet<T> set, IEnumerable<T> items) {
			if (items == null) {
				return;
			}
			foreach (var item in items) {
				set.Add(item);
			}
		}
	}
}
