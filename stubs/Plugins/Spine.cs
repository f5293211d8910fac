// Stand-in for the Spine runtime (Spine, Spine.Unity): no rendering, only the timeline that game logic waits on.
// A SkeletonDataAsset is plain data loaded from Resources/<path>.json: animations with a duration and timed events.
// Unknown animations last DefaultDuration seconds and have no events. AnimationState advances in the component's
// Update by Time.deltaTime and raises Start (synchronously in SetAnimation, as Spine does), Event at event times,
// Complete at each loop end, End when an entry is replaced (entry's own End first). AddAnimation follows Spine:
// delay <= 0 starts the entry when the previous one completes (+ delay), delay > 0 that long after the previous starts.
using System;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;

namespace Spine {
	public class EventData {
		public EventData(string name) { Name = name; }
		public string Name { get; }
		public override string ToString() => Name;
	}

	public class Event {
		public Event(float time, EventData data) { Time = time; Data = data; }
		public EventData Data { get; }
		public float Time { get; }
		public int Int { get; set; }
		public float Float { get; set; }
		public string String { get; set; }
		public override string ToString() => Data.Name;
	}

	public class Animation {
		public float duration;
		internal readonly List<SpineEventDef> events = new List<SpineEventDef>();

		public Animation(string name, float duration) { Name = name; this.duration = duration; }
		public string Name { get; }
		public override string ToString() => Name;
	}

	public class SkeletonData {
		public const float DefaultDuration = 1;
		readonly Dictionary<string, Animation> animations = new Dictionary<string, Animation>();
		readonly Dictionary<string, EventData> events = new Dictionary<string, EventData>();

		internal SkeletonData(SkeletonDataAsset asset) {
			foreach (var def in asset?.animations ?? new List<SpineAnimationDef>()) {
				var animation = new Animation(def.name, def.duration);
				animation.events.AddRange(def.events ?? new List<SpineEventDef>());
				animation.events.Sort((a, b) => a.time.CompareTo(b.time));
				animations[def.name] = animation;
			}
		}

		// Events are known by name: the same name always gives the same EventData of this skeleton.
		public EventData FindEvent(string eventName) {
			// A null name gives null here, where the Spine runtime throws; an unknown name makes
			// and keeps a new EventData, where Spine gives null.
			if (eventName == null) {
				return null;
			}
			if (!events.TryGetValue(eventName, out var data)) {
				events[eventName] = data = new EventData(eventName);
			}
			return data;
		}

		// Unknown names give a default animation (kept, so the same name gives the same object).
		public Animation FindAnimation(string animationName) {
			// A null name gives null here, where Spine throws; an unknown name makes a
			// DefaultDuration animation with no events, where Spine gives null and its
			// SetAnimation by name throws.
			if (animationName == null) {
				return null;
			}
			if (!animations.TryGetValue(animationName, out var animation)) {
				animations[animationName] = animation = new Animation(animationName, DefaultDuration);
			}
			return animation;
		}
	}

	public class Skeleton {
		public SkeletonData data;
		public float A = 1;
		readonly List<string> slots = new List<string>();
		readonly Dictionary<string, string> attachments = new Dictionary<string, string>();

		public Skeleton(SkeletonData data) { this.data = data; }
		public SkeletonData Data => data;

		/// <summary>
		/// An unknown slot name is added and gets the next index, where Spine gives -1.
		/// </summary>
		public int FindSlotIndex(string slotName) {
			var index = slots.IndexOf(slotName);
			if (index < 0) {
				slots.Add(slotName);
				index = slots.Count - 1;
			}
			return index;
		}

		/// <summary>
		/// Only records the name, where Spine throws when the slot or the attachment is not found.
		/// </summary>
		public void SetAttachment(string slotName, string attachmentName) {
			FindSlotIndex(slotName);
			attachments[slotName] = attachmentName;
		}

		public void SetSlotAttachmentToSetupPose(int slotIndex) {
			if (slotIndex >= 0 && slotIndex < slots.Count) {
				attachments.Remove(slots[slotIndex]);
			}
		}
	}

	public class TrackEntry {
		public Animation animation;
		internal TrackEntry next;
		internal float delay, last = -1;

		public TrackEntry(int trackIndex, Animation animation, bool loop) {
			TrackIndex = trackIndex;
			this.animation = animation;
			Loop = loop;
		}

		public int TrackIndex { get; }
		public bool Loop { get; set; }
		public float TrackTime { get; set; }

		public event AnimationState.TrackEntryDelegate End;

		internal void OnEnd() => End?.Invoke(this);
		public override string ToString() => animation?.Name ?? "<empty>";
	}

	public class AnimationState {
		public delegate void TrackEntryDelegate(TrackEntry trackEntry);
		public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

		public event TrackEntryDelegate Start, End, Complete;
		public event TrackEntryEventDelegate Event;

		readonly SkeletonData data;
		readonly List<TrackEntry> tracks = new List<TrackEntry>();

		public AnimationState(SkeletonData data) { this.data = data; }

		public TrackEntry GetCurrent(int trackIndex) => trackIndex < tracks.Count ? tracks[trackIndex] : null;

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop) =>
			SetAnimation(trackIndex, data.FindAnimation(animationName), loop);

		public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop) {
			var entry = new TrackEntry(trackIndex, animation, loop);
			var old = GetCurrent(trackIndex);
			while (tracks.Count <= trackIndex) {
				tracks.Add(null);
			}
			tracks[trackIndex] = entry;
			if (old != null) {
				old.OnEnd();
				End?.Invoke(old);
			}
			if (tracks[trackIndex] == entry) {
				Start?.Invoke(entry);
			}
			return entry;
		}

		public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay) =>
			AddAnimation(trackIndex, data.FindAnimation(animationName), loop, delay);

		public TrackEntry AddAnimation(int trackIndex, Animation animation, bool loop, float delay) {
			var last = GetCurrent(trackIndex);
			if (last == null) {
				return SetAnimation(trackIndex, animation, loop);
			}
			while (last.next != null) {
				last = last.next;
			}
			var entry = new TrackEntry(trackIndex, animation, loop);
			if (delay <= 0) {
				var d = last.animation?.duration ?? 0;
				if (d <= 0) {
					delay = last.TrackTime;
				}
				else {
					delay += last.Loop ? d * (1 + (int)(last.TrackTime / d)) : Math.Max(d, last.TrackTime);
				}
			}
			entry.delay = delay;
			last.next = entry;
			return entry;
		}

		/// <summary>
		/// Timeline events and Complete are raised here as time passes, where Spine queues them
		/// when the state is applied to a skeleton; entries are never mixed.
		/// </summary>
		public void Update(float delta) {
			for (var i = 0; i < tracks.Count; i++) {
				var entry = tracks[i];
				var dt = delta;
				for (var guard = 0; entry != null && guard < 100; guard++) {
					var time = entry.TrackTime + dt;
					var next = entry.next;
					if (next != null && time >= next.delay) {
						Play(entry, next.delay);
						if (tracks[i] != entry) {
							break;
						}
						dt = time - next.delay;
						tracks[i] = next;
						entry.OnEnd();
						End?.Invoke(entry);
						if (tracks[i] != next) {
							break;
						}
						Start?.Invoke(next);
						if (tracks[i] != next) {
							break;
						}
						entry = next;
						continue;
					}
					Play(entry, time);
					break;
				}
			}
		}

		// Moves the entry's time forward to `time`, raising its events and loop completions on the way.
		void Play(TrackEntry entry, float time) {
			var from = entry.last;
			entry.TrackTime = entry.last = time;
			var animation = entry.animation;
			var d = animation?.duration ?? 0;
			var loop = entry.Loop && d > 0;
			for (var k = loop ? (int)(Math.Max(from, 0) / d) : 0; k < 1000 && k * d <= time; k++) {
				foreach (var def in animation?.events ?? new List<SpineEventDef>()) {
					var t = k * d + def.time;
					if (t > from && t <= time) {
						var e = new Event(def.time, data.FindEvent(def.name)) {
							Int = def.intValue, Float = def.floatValue, String = def.stringValue
						};
						Event?.Invoke(entry, e);
						if (tracks[entry.TrackIndex] != entry) {
							return;
						}
					}
				}
				var end = (k + 1) * d;
				if (end > from && end <= time) {
					Complete?.Invoke(entry);
					if (tracks[entry.TrackIndex] != entry) {
						return;
					}
				}
				if (!loop) {
					return;
				}
			}
		}
	}
}

namespace Spine.Unity {
	[Serializable]
	public class SpineEventDef {
		public string name;
		public float time;
		public int intValue;
		public float floatValue;
		public string stringValue;
	}

	[Serializable]
	public class SpineAnimationDef {
		public string name;
		public float duration = SkeletonData.DefaultDuration;
		public List<SpineEventDef> events;
	}

	// Skeleton data: the animations (name, duration, timed events).
	public class SkeletonDataAsset : ScriptableObject {
		public List<SpineAnimationDef> animations;
		[NonSerialized] SkeletonData skeletonData;

		public SkeletonData GetSkeletonData(bool quiet) => skeletonData ??= new SkeletonData(this);
	}

	public class AnimationReferenceAsset : ScriptableObject {
		public SkeletonDataAsset skeletonDataAsset;
		public string animationName;
		[NonSerialized] Spine.Animation fallback;

		// Without a data asset the animation has the default duration and no events.
		public Spine.Animation Animation => skeletonDataAsset != null
			? skeletonDataAsset.GetSkeletonData(true).FindAnimation(animationName ?? name)
			: fallback ??= new Spine.Animation(animationName ?? name, SkeletonData.DefaultDuration);

		public static implicit operator Spine.Animation(AnimationReferenceAsset asset) => asset?.Animation;
	}

	// The shared part of SkeletonAnimation and SkeletonGraphic: data, skeleton, animation state, Update.
	// startingAnimation/startingLoop (prefab data) start an animation on track 0 at initialisation.
	public abstract class SkeletonRenderer : MonoBehaviour {
		public SkeletonDataAsset skeletonDataAsset;
		public string startingAnimation;
		public bool startingLoop;
		[NonSerialized] Skeleton skeletonInstance;
		[NonSerialized] Spine.AnimationState state;

		public Skeleton skeleton => Initialize(false).skeletonInstance;
		public Skeleton Skeleton => skeleton;
		public Spine.AnimationState AnimationState => Initialize(false).state;
		public Color Color { get; set; } = Color.white;

		// The name of the animation playing on track 0, or null.
		public string AnimationName => AnimationState.GetCurrent(0)?.animation?.Name;

		public SkeletonRenderer Initialize(bool overwrite) {
			if (state == null || overwrite) {
				var data = skeletonDataAsset != null ? skeletonDataAsset.GetSkeletonData(true) : new SkeletonData(null);
				skeletonInstance = new Skeleton(data);
				state = new Spine.AnimationState(data);
				if (!string.IsNullOrEmpty(startingAnimation)) {
					state.SetAnimation(0, startingAnimation, startingLoop);
				}
			}
			return this;
		}

		protected virtual void Awake() => Initialize(false);

		protected virtual void Update() => state?.Update(Time.deltaTime);
	}

	[RequireComponent(typeof(MeshRenderer))]
	public class SkeletonAnimation : SkeletonRenderer {
		public Spine.AnimationState State => AnimationState;

		public MeshRenderer MeshRenderer {
			get {
				var meshRenderer = GetComponent<MeshRenderer>();
				return meshRenderer != null ? meshRenderer : gameObject.AddComponent<MeshRenderer>();
			}
		}
	}

	public class SkeletonGraphic : SkeletonRenderer { }

	/// <summary>
	/// These Spine attribute stubs drop their arguments, which Spine keeps for its inspector.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SpineEventAttribute : PropertyAttribute {
		public SpineEventAttribute(string startsWith = "", string dataField = "") { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SpineSlotAttribute : PropertyAttribute {
		public SpineSlotAttribute(string startsWith = "", string dataField = "", bool containsBoundingBoxes = false, bool includeNone = true) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SpineAttachmentAttribute : PropertyAttribute {
		public SpineAttachmentAttribute(bool currentSkinOnly = true, bool returnAttachmentPath = false, bool placeholdersOnly = false) { }
	}
}
