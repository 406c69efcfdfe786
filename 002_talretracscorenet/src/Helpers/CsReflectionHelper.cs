/*
 * Finds properties of a type by reflection and picks list items whose property holds a given
 * value. The primary-key lookup caches its answer on the instance. The name lookup and both
 * matching methods scan afresh on every call. Values are compared with object.Equals, so boxed
 * values compare by value and two nulls match.
 */
using talretra.cs.core.net.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace talretra.cs.core.net.Helpers
{
    public class CsReflectionHelper<T>
    {
        PropertyInfo _keyProperty;
        /// <summary>
        /// Returns the first public property marked with PrimaryKeyAttribute, in GetProperties
        /// order. Once found, it is kept in _keyProperty and returned by later calls without
        /// scanning; a type with no such property returns null and is scanned again on the next
        /// call.
        /// </summary>
        public PropertyInfo GetPrimaryKeyProperty(Type type)
        {
            if (_keyProperty == null)
            {
                PropertyInfo[] properties = type.GetProperties();

                for (int i = 0; i < properties.Count(); i++)
                {
                    PropertyInfo property = properties[i];
                    if (Attribute.IsDefined(property, typeof(PrimaryKeyAttribute)))
                    {
                        _keyProperty = property;
                        break;
                    }
                }
            }

            return _keyProperty;
        }

        public PropertyInfo GetPropertyByName(Type type, string propertyName)
        {
            // Exact, case-sensitive name match; returns null when no public property has that
            // name.
            return type.GetProperties().Where(p => p.Name == propertyName).FirstOrDefault();
        }
        /// <summary>
        /// Returns the first item whose property value equals value, or default(T) (null for
        /// reference types) when the list is empty or nothing matches.
        /// </summary>
        public T GetMatchingListItemByPropertyAndValue(List<T> list, PropertyInfo property, object value)
        {
            T result = default(T);

            for (int i = 0; i < list.Count(); i++)
            {
                if (object.Equals(property.GetValue(list[i]), value))
                {
                    result = list[i];
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Collects every match in list order and returns an empty list, not null, when nothing
        /// matches.
        /// </summary>
        public List<T> GetMatchingListItemsByPropertyAndValue(List<T> list, PropertyInfo property, object value)
        {
            List<T> result = new List<T>();

            for (int i = 0; i < list.Count(); i++)
            {
                if (object.Equals(property.GetValue(list[i]), value))
                {
                    result.Add(list[i]);
                }
            }

            return result;
        }
    }
}
