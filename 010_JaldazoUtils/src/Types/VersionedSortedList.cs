/*
 * Keeps a sorted list that accepts a value only when its version is at least the highest recorded
 * one, with a version record per key beside the list. AddVersion first runs RemoveVersion, which
 * drops every key whose recorded version is lower than the new one. It then stores the value and
 * version when the version wins. Subclasses choose which records count by overriding GetMaxVersion
 * and GetLowerVersionsToRemove.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Utils.Types
{
    public class VersionedSortedList<K, T> : SortedList<K, T>
    {
        protected Dictionary<K, VersionDetail> _versionsPerKey = new Dictionary<K, VersionDetail>();

        /// <summary>
        /// The key is not used: the maximum spans every record, so one high version blocks lower
        /// versions for all keys.
        /// </summary>
        protected virtual int GetMaxVersion(K key)
        {
            if (this._versionsPerKey.Any())
                return this._versionsPerKey.Max(x => x.Value.Version);
            return 0;
        }

        /// <summary>
        /// Example: AddVersion(A,x,1) stores A at version 1; AddVersion(B,y,2) evicts A (1 &lt; 2)
        /// and stores B; AddVersion(C,z,1) then fails 1 &gt;= 2, so C stays out of the list but
        /// keeps a record flagged deleted.
        /// </summary>
        public void AddVersion(K key, T value, int version)
        {
            this.RemoveVersion(key, version);
            if (version >= this.GetMaxVersion(key))
            {
                if (base.ContainsKey(key))
                    base[key] = value;
                else
                    base.Add(key, value);
                if (this._versionsPerKey.ContainsKey(key))
                    this._versionsPerKey[key].Version = version;
                else
                    this._versionsPerKey.Add(key, new VersionDetail() { Version = version });
            }
        }

        /// <summary>
        /// Flags the key's record as deleted but leaves the key's own value in the list; a key with
        /// no record gets one at the given version.
        /// </summary>
        public void RemoveVersion(K key, int version)
        {
            var lowerVersions = this.GetLowerVersionsToRemove(key, version);
            foreach (var lowerVersion in lowerVersions)
            {
                this._versionsPerKey.Remove(lowerVersion);
                base.Remove(lowerVersion);
            }

            if (this._versionsPerKey.ContainsKey(key))
                this._versionsPerKey[key].IsDeleted = true;
            else
                this._versionsPerKey.Add(key, new VersionDetail() { Version = version, IsDeleted = true });
        }

        protected virtual IList<K> GetLowerVersionsToRemove(K key, int version)
        {
            return this._versionsPerKey.Where(x => x.Value.Version < version).Select(x => x.Key).ToList();
        }

        protected class VersionDetail
        {
            public int Version { get; set; }

            public bool IsDeleted { get; set; }
        }
    }
}
