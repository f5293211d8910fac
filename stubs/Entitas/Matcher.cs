// Stand-in for the Entitas 1.x runtime (Entitas): matchers AllOf / AnyOf / NoneOf over component indices, equal by their index sets.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Entitas {

	public interface IMatcher<TEntity> where TEntity : class, IEntity {
		int[] indices { get; }
		bool Matches(TEntity entity);
	}

	/// <summary>
	/// In Entitas this interface extends ICompoundMatcher, which exposes the all-of, any-of and
	/// none-of index arrays; this stub has no such interface.
	/// </summary>
	public interface INoneOfMatcher<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity {
	}

	public interface IAnyOfMatcher<TEntity> : INoneOfMatcher<TEntity> where TEntity : class, IEntity {
		INoneOfMatcher<TEntity> NoneOf(params int[] indices);
		INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
	}

	public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : class, IEntity {
		IAnyOfMatcher<TEntity> AnyOf(params int[] indices);
		IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers);
	}

	// Not in stock Entitas: the game chains NoneOf onto a component's cached matcher (e.g. AbilityMatcher.X.NoneOf(...)); this builds a new matcher.
	public static class MatcherNoneOfExtension {
		public static INoneOfMatcher<TEntity> NoneOf<TEntity>(this IMatcher<TEntity> matcher, params IMatcher<TEntity>[] matchers) where TEntity : class, IEntity {
			var copy = (Matcher<TEntity>)Matcher<TEntity>.AllOf(matcher);
			return copy.NoneOf(matchers);
		}
	}

	public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : class, IEntity {
		int[] _allOfIndices;
		int[] _anyOfIndices;
		int[] _noneOfIndices;
		int[] _indices;
		int _hash;

		public string[] componentNames { get; set; }

		Matcher() {
		}

		public int[] indices {
			get {
				return _indices ?? (_indices = Distinct(Concat(Concat(_allOfIndices, _anyOfIndices), _noneOfIndices)));
			}
		}

		public static IAllOfMatcher<TEntity> AllOf(params int[] indices) {
			return new Matcher<TEntity> { _allOfIndices = Distinct(indices) };
		}

		public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers) {
			var matcher = (Matcher<TEntity>)AllOf(MergeIndices(matchers));
			matcher.componentNames = NamesOf(matchers);
			return matcher;
		}

		public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices) {
			return new Matcher<TEntity> { _anyOfIndices = Distinct(indices) };
		}

		public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers) {
			var matcher = (Matcher<TEntity>)AnyOf(MergeIndices(matchers));
			matcher.componentNames = NamesOf(matchers);
			return matcher;
		}

		IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params int[] indices) {
			_anyOfIndices = Distinct(indices);
			Changed();
			return this;
		}

		IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params IMatcher<TEntity>[] matchers) {
			componentNames = componentNames ?? NamesOf(matchers);
			return ((IAllOfMatcher<TEntity>)this).AnyOf(MergeIndices(matchers));
		}

		public INoneOfMatcher<TEntity> NoneOf(params int[] indices) {
			_noneOfIndices = Distinct(indices);
			Changed();
			return this;
		}

		public INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers) {
			componentNames = componentNames ?? NamesOf(matchers);
			return NoneOf(MergeIndices(matchers));
		}

		void Changed() {
			_indices = null;
			_hash = 0;
		}

		public bool Matches(TEntity entity) {
			return (_allOfIndices == null || entity.HasComponents(_allOfIndices))
				&& (_anyOfIndices == null || entity.HasAnyComponent(_anyOfIndices))
				&& (_noneOfIndices == null || !entity.HasAnyComponent(_noneOfIndices));
		}

		static int[] MergeIndices(IMatcher<TEntity>[] matchers) {
			var indices = new int[matchers.Length];
			for (int i = 0; i < matchers.Length; i++) {
				if (matchers[i].indices.Length != 1) {
					// Entitas throws its MatcherException here; this stub throws a plain
					// EntitasException.
					throw new EntitasException("Matcher " + matchers[i] + " must have exactly one index to be merged!", "Use a matcher of a single component, e.g. GameMatcher.Position.");
				}
				indices[i] = matchers[i].indices[0];
			}
			return indices;
		}

		static string[] NamesOf(IMatcher<TEntity>[] matchers) {
			foreach (var m in matchers) {
				var names = (m as Matcher<TEntity>)?.componentNames;
				if (names != null) {
					return names;
				}
			}
			return null;
		}

		static int[] Concat(int[] a, int[] b) {
			return a == null ? b ?? new int[0] : b == null ? a : a.Concat(b).ToArray();
		}

		static int[] Distinct(int[] indices) {
			return indices.Distinct().OrderBy(i => i).ToArray();
		}

		public override bool Equals(object obj) {
			var other = obj as Matcher<TEntity>;
			return other != null && other.GetHashCode() == GetHashCode() && Same(_allOfIndices, other._allOfIndices)
				&& Same(_anyOfIndices, other._anyOfIndices) && Same(_noneOfIndices, other._noneOfIndices);
		}

		static bool Same(int[] a, int[] b) {
			return a == null ? b == null : b != null && a.SequenceEqual(b);
		}

		public override int GetHashCode() {
			if (_hash == 0) {
				int hash = 17;
				foreach (var part in new[] { _allOfIndices, _anyOfIndices, _noneOfIndices }) {
					hash = hash * 31 + (part == null ? 1 : 2);
					if (part != null) {
						foreach (var i in part) {
							hash = hash * 31 + i;
						}
					}
				}
				_hash = hash == 0 ? 1 : hash;
			}
			return _hash;
		}

		public override string ToString() {
			var sb = new StringBuilder();
			Append(sb, "AllOf", _allOfIndices);
			Append(sb, "AnyOf", _anyOfIndices);
			Append(sb, "NoneOf", _noneOfIndices);
			return sb.ToString();
		}

		void Append(StringBuilder sb, string name, int[] part) {
			if (part == null) {
				return;
			}
			sb.Append(sb.Length > 0 ? "." : "").Append(name).Append('(');
			for (int i = 0; i < part.Length; i++) {
				var index = part[i];
				sb.Append(i == 0 ? "" : ", ").Append(componentNames != null && index < componentNames.Length ? componentNames[index] : index.ToString());
			}
			sb.Append(')');
		}
	}
}
