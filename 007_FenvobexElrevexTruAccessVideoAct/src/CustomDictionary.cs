using System.Collections.Generic;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl
{
    /// <summary>
    /// A dictionary that tells its subscribers when an item is removed: ItemBeforeRemoveEvent while the
    /// item is still in the dictionary, ItemAfterRemoveEvent once it is gone.
    /// </summary>
    public class CustomDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public delegate void BeforeRemoveEventHandler(TKey pKey, TValue pValue);
        public delegate void AfterRemoveEventHandler(TKey pKey, TValue pValue);

        public event BeforeRemoveEventHandler ItemBeforeRemoveEvent;
        public event AfterRemoveEventHandler ItemAfterRemoveEvent;

        public new bool Remove(TKey key)
        {
            TValue value;
            if (!TryGetValue(key, out value))
            {
                return false;
            }

            if (ItemBeforeRemoveEvent != null)
            {
                ItemBeforeRemoveEvent(key, value);
            }

            base.Remove(key);

            if (ItemAfterRemoveEvent != null)
            {
                ItemAfterRemoveEvent(key, value);
            }
            return true;
        }
    }
}
