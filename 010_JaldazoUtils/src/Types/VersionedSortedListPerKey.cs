/*
 * Compares versions only within each key, so one key's versions never evict or block another's.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Utils.Types
{
    public class VersionedSortedListPerKey<K, T> : VersionedSortedList<K, T>
    {
        protected override IList<K> GetLowerVersionsToRemove(K key, int version)
        {
            return this._versionsPerKey.Where(x => x.Key.Equals(key) && x.Value.Version < version).Select(x => x.Key).ToList();
        }

        /// <summary>
        /// Example: after AddVersion(A,x,2), AddVersion(A,y,1) finds max 2 for A and keeps x, while
        /// AddVersion(B,z,1) still succeeds.
        /// </summary>
        protected override int GetMaxVersion(K key)
        {
            var collection = this._versionsPerKey.Where(x => x.Key.Equals(key));
            if (collection.Any())
                return collection.Max(x => x.Value.Version);
            return 0;
        }
    }
}
