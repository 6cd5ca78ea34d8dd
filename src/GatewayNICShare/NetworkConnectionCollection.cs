/*
 * Builds a typed list of NetworkConnection wrappers, one for each connection the sharing manager
 * reports when the collection is constructed. The typed members add, find, insert and remove
 * entries through CollectionBase's inner List. The list reflects the system as of construction and
 * is not refreshed afterwards. The nested ConnectionEnumerator wraps the base list's enumerator
 * and casts each item, so foreach loops get NetworkConnection values directly.
 */
namespace GatewayNICShare {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using NETCONLib;

    public class NetworkConnectionCollection : CollectionBase {

        /// <summary>
        /// Each construction creates a new NetSharingManager and walks its EnumEveryConnection. If
        /// no connections are reported, the collection starts empty.
        /// </summary>
        public NetworkConnectionCollection() {
            NetSharingManager sharingManager = new NetSharingManager();
            foreach (INetConnection connection in sharingManager.EnumEveryConnection) {
                Add(new NetworkConnection(connection));
            }
        }

        /// <summary>
        /// Out-of-range indexes throw from the underlying list, and the getter casts the stored
        /// item to NetworkConnection.
        /// </summary>
        public NetworkConnection this[int intIndex] {
            get {
                return (NetworkConnection)List[intIndex];
            }
            set {
                List[intIndex] = value;
            }
        }

        /// <summary>
        /// Returns the zero-based slot used, e.g. 3 when the collection already held 3 items.
        /// </summary>
        public int Add(NetworkConnection conValue) {
            return List.Add(conValue);
        }

        public void AddRange(NetworkConnection[] conValue) {
            for (int i = 0; i < conValue.Length; i++) {
                Add(conValue[i]);
            }
        }

        public void AddRange(NetworkConnectionCollection conValue) {
            for (int i = 0; i < conValue.Count; i++) {
                Add(conValue[i]);
            }
        }

        public bool Contains(NetworkConnection conValue) {
            return List.Contains(conValue);
        }

        public void CopyTo(NetworkConnection[] conArray, int intIndex) {
            List.CopyTo(conArray, intIndex);
        }

        public int IndexOf(NetworkConnection conValue) {
            return List.IndexOf(conValue);
        }

        public void Insert(int intIndex, NetworkConnection conValue) {
            List.Insert(intIndex, conValue);
        }

        /// <summary>
        /// Hides CollectionBase.GetEnumerator, so foreach over this type gets typed items; code
        /// holding the collection only as IEnumerable still gets the base enumerator.
        /// </summary>
        public new ConnectionEnumerator GetEnumerator() {
            return new ConnectionEnumerator(this);
        }

        public void Remove(NetworkConnection conValue) {
            List.Remove(conValue);
        }

        public class ConnectionEnumerator : IEnumerator {
            private IEnumerator iEnBase;
            private IEnumerable iEnLocal;

            /// <summary>
            /// Casting to IEnumerable reaches CollectionBase's interface implementation rather than
            /// the hiding method above, so this does not recurse into a new ConnectionEnumerator.
            /// </summary>
            public ConnectionEnumerator(NetworkConnectionCollection conCollection) {
                iEnLocal = conCollection;
                iEnBase = iEnLocal.GetEnumerator();
            }

            /// <summary>
            /// Valid only after MoveNext has returned true; before that, or past the end, the base
            /// enumerator throws.
            /// </summary>
            public NetworkConnection Current {
                get {
                    return (NetworkConnection)iEnBase.Current;
                }
            }

            public object System_Collections_IEnumerator_Current {
                get {
                    return iEnBase.Current;
                }
            }

            /// <summary>
            /// Typed and untyped callers both end up on iEnBase, so they share one position.
            /// </summary>
            object IEnumerator.Current {
                get {
                    return System_Collections_IEnumerator_Current;
                }
            }

            public bool MoveNext() {
                return iEnBase.MoveNext();
            }

            public bool System_Collections_IEnumerator_MoveNext() {
                return iEnBase.MoveNext();
            }

            bool IEnumerator.MoveNext() {
                return System_Collections_IEnumerator_MoveNext();
            }

            public void Reset() {
                iEnBase.Reset();
            }

            public void System_Collections_IEnumerator_Reset() {
                iEnBase.Reset();
            }

            void IEnumerator.Reset() {
                System_Collections_IEnumerator_Reset();
            }
        }
    }
}
