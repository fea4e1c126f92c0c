/*
 * Two-way map between original objects and their clones, held in a single dictionary. Lookups by
 * original use the key directly, lookups by clone scan the values by reference, and anything not
 * found yields default(T).
 */
using System.Collections.Generic;
using System.Linq;

namespace Vrf.Core.Legacy
{
    public class SnapshotsObjectsMapper<T>
    {
        private Dictionary<T, T> _mappedObjectsCollection = new Dictionary<T, T>();

        public void MapObjects(T originalObject, T clonedObject)
        {
            // Dictionary.Add throws when the original is already mapped.
            _mappedObjectsCollection.Add(originalObject, clonedObject);
        }

        public T FindOppositeMappedObject(T mappedObject)
        {
            T oppositeMappedObject = default(T);

            if(_mappedObjectsCollection.ContainsKey(mappedObject))
            {
                oppositeMappedObject = _mappedObjectsCollection[mappedObject];
            }
            else if(_mappedObjectsCollection.ContainsValue(mappedObject))
            {
                // The scan matches by reference, so a value that is only equal to the stored
                // object finds no pair and the result stays default. A Dictionary key can't be
                // null, so a null key marks the empty pair that FirstOrDefault returns.
                var mappedObjectsPair =
                    _mappedObjectsCollection.FirstOrDefault(
                        pair => object.ReferenceEquals(pair.Value, mappedObject));
                if(!object.ReferenceEquals(mappedObjectsPair.Key, null))
                {
                    oppositeMappedObject = mappedObjectsPair.Key;
                }
            }

            return oppositeMappedObject;
        }

        public Dictionary<T, T> MappedObjectsCollection
        {
            get { return _mappedObjectsCollection; }
        }
    }
}
