/*
 * Extends ObservableCollection with bulk add, remove and replace operations. They change the
 * underlying Items list directly and raise a few batched notifications instead of one per item.
 * Each bulk method validates its arguments, returns early on empty input and calls CheckReentrancy
 * before changing anything. It then raises CollectionChanged events, followed by Count and Item[]
 * property notifications through NotifyProperties. ReplaceRange delegates to Clear or AddRange for
 * its empty and reset cases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace talretra.cs.core.net.Models.Helper
{
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Default constructor that instantiates the list with a no elements.
        /// You can add your elements and then call CollectionChanged to notify any listeners.
        /// </summary>
        public ObservableRangeCollection()
        {
        }

        /// <summary>
        /// Populates the collection with the range provided.
        /// </summary>
        /// <param name="collection">Collection whose elements are copied into the new collection.</param>
        public ObservableRangeCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Adds the elements of the specified collection to the end of the ObservableCollection(Of T).
        /// Elements are added in order until finished.
        /// </summary>
        /// <param name="collection"></param>
        /// <exception cref="ArgumentNullException"><see cref="collection"/> is null.</exception>
        /// <exception cref="ArgumentException"><see cref="notificationMode"/> is not Add or Reset.</exception>
        public void AddRange(IEnumerable<T> collection,
            NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Add)
        {
            if (notificationMode != NotifyCollectionChangedAction.Add && notificationMode != NotifyCollectionChangedAction.Reset)
                throw new ArgumentException("Mode must be either Add or Reset for AddRange.", nameof(notificationMode));

            if (collection is null)
                throw new ArgumentNullException(nameof(collection));

            // A sequence that is not a collection is copied into a list, so the items added and
            // the items reported in the event are the same set.
            if (collection is ICollection<T> countable)
            {
                if (countable.Count == 0)
                    return;
            }
            else if (!collection.Any())
                return;
            else
                countable = new List<T>(collection);

            // Throws InvalidOperationException if called from inside a CollectionChanged handler
            // while several handlers are attached.
            CheckReentrancy();

            var startIndex = Count;

            // Writing to Items bypasses InsertItem, so no per-item events fire; the single event
            // below covers the whole range, starting at startIndex.
            foreach (var i in countable)
                Items.Add(i);

            NotifyProperties(count: true);

            if (notificationMode == NotifyCollectionChangedAction.Reset)
            {
                OnCollectionReset();
                return;
            }

            // The event arguments need an IList, so a collection that is not one is converted.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add,
                countable as IList ?? countable.ToList(), startIndex));
        }

        protected override void ClearItems()
        {
            // Skipping the base call on an empty collection means Clear raises no Reset or
            // property notifications when there is nothing to remove.
            if (Count > 0)
                base.ClearItems();
        }

        #region Range Actions

        /// <summary>
        /// Removes the first occurence of each item in the specified collection from the ObservableCollection(Of T).
        /// </summary>
        /// <param name="collection">IEnumerable(Of T) collection</param>
        /// <param name="notificationMode">Optional NotifyCollectionChangedAction mode used to notify the changes to the collection (defaults to Remove)</param>
        /// <exception cref="ArgumentNullException">collection cannot be null</exception>
        /// <exception cref="ArgumentException">Mode must be either Remove or Reset for RemoveRange</exception>
        public virtual void RemoveRange(IEnumerable<T> collection,
            NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Remove)
        {
            if (notificationMode != NotifyCollectionChangedAction.Remove && notificationMode != NotifyCollectionChangedAction.Reset)
            {
                throw new ArgumentException("Mode must be either Remove or Reset for RemoveRange.", nameof(notificationMode));
            }

            if (collection is null)
                throw new ArgumentNullException(nameof(collection));

            if (Count == 0)
                return;
            else if (collection is ICollection<T> countable)
            {
                if (countable.Count == 0)
                    return;
            }
            else if (!collection.Any())
                return;

            CheckReentrancy();

            if (notificationMode == NotifyCollectionChangedAction.Reset)
            {
                // Removes only the first occurrence of each item; items that are not present are
                // ignored.
                foreach (var i in collection)
                    Items.Remove(i);

                OnCollectionReset();
                NotifyProperties();
                return;
            }

            var ranges = new List<KeyValuePair<int, List<T>>>();

            // Each removal shifts the indexes of later items, so a range keeps growing while
            // successive items are found at the same index. For example, from [a,b,c,d], removing
            // [b,c] finds b at 1 and then c at 1, giving one Remove event at index 1 with [b,c].
            // Removing [d,b] instead gives two events, at 3 and at 1.
            foreach (var item in collection)
            {
                var i = IndexOf(item);
                if (i >= 0)
                {
                    Items.RemoveAt(i);

                    if (ranges.Count == 0 || ranges[ranges.Count - 1].Key != i)
                    {
                        ranges.Add(new KeyValuePair<int, List<T>>(i, new List<T>
                        {
                            item
                        }));
                        continue;
                    }

                    ranges[ranges.Count - 1].Value.Add(item);
                }
            }

            // If everything was removed, a single Reset replaces the per-range events.
            if (Count == 0)
            {
                OnCollectionReset();
            }
            else
            {
                // Events are raised in removal order, and each index is valid for the collection
                // as it stood after the earlier ranges were removed.
                foreach (var range in ranges)
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove,
                        range.Value, range.Key));
            }

            NotifyProperties();
        }

        public void Replace(T item)
        {
            // Makes the collection contain just this one item, through the same diffing as
            // ReplaceRange.
            ReplaceRange(new T[] { item });
        }

        /// <summary>
        /// Replaces the current contents with the specified collection; with reset, the collection is cleared and refilled using NotifyCollectionChangedAction.Reset.
        /// </summary>
        public void ReplaceRange(IEnumerable<T> collection, bool reset = false)
        {
            if (collection is null)
                throw new ArgumentNullException(nameof(collection));

            if (collection is IList<T> list)
            {
                if (list.Count == 0)
                {
                    // An empty input clears the collection; through ClearItems this is silent when
                    // the collection was already empty.
                    Clear();
                    return;
                }
            }
            else if (!collection.Any())
            {
                Clear();
                return;
            }
            else
                list = new List<T>(collection);

            CheckReentrancy();

            if (reset)
            {
                // Removing through Items raises no events. AddRange then raises one Reset, plus
                // Count and Item[], for the whole refill, and it receives the original sequence,
                // not the copied list.
                while (Items.Count() > 0)
                    Items.RemoveAt(0);

                AddRange(collection, NotifyCollectionChangedAction.Reset);
                return;
            }
            
            var oldCount = Count;
            var newCount = list.Count();

            // Compares position by position against the new list; Count only changes in the two
            // branches that end the loop.
            for (var i = 0; i < Math.Max(Count, newCount); i++)
            {
                if (i < Count && i < newCount)
                {
                    var oldItem = this[i];
                    var newItem = list[i];

                    // object.Equals is used, so positions holding equal items raise no Replace
                    // event.
                    if (!Equals(oldItem, newItem))
                    {
                        Items[i] = newItem;
                        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newItem, oldItem, i));
                    }
                    continue;
                }
                else if (Count > newCount)
                {
                    // Removing from the end pushes items onto a stack, which then lists them in
                    // ascending index order. For example, with old [a,b,c,d] and new [a,x], index
                    // 1 raises a Replace of b with x. Then, at index 2, d and c are removed and
                    // one Remove event reports [c,d] at index 2.
                    var removedItems = new Stack<T>();
                    for (var j = Count - 1; j >= i; j--)
                    {
                        removedItems.Push(this[j]);
                        Items.RemoveAt(j);
                    }

                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove,
                        removedItems.ToList(), i));

                    break;
                }
                else
                {
                    // Appends the remaining new items and reports them in one Add event at the
                    // first new index.
                    var addedItems = new List<T>();
                    for (var j = i; j < list.Count(); j++)
                    {
                        var item = list[j];
                        Items.Add(item);
                        addedItems.Add(item);
                    }

                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add,
                        addedItems, i));
                    break;
                }
            }

            // Item[] is always notified, and Count only when the length differs from oldCount.
            NotifyProperties(Count != oldCount);
        }

        #endregion

        private void OnCollectionReset() => OnCollectionChanged(
            new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

        /// <summary>
        /// Raises Count when asked, then always Item[], the name bindings watch for indexer
        /// changes.
        /// </summary>
        private void NotifyProperties(bool count = true)
        {
            if (count)
                // Notifies bindings that the Count property changed.
                OnPropertyChanged(new PropertyChangedEventArgs(CountName));

            OnPropertyChanged(new PropertyChangedEventArgs(IndexerName));
        }        

        private static readonly string CountName = nameof(Count);
        private static readonly string IndexerName = "Item[]";
    }
}
