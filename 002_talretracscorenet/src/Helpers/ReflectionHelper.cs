/*
 * Reflection utilities over a model type T. They find the property marked with
 * PrimaryKeyAttribute, find a property by name, and filter a List<T> by comparing one property's
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using talretra.cs.core.net.Attributes;

namespace talretra.cs.core.net.Helpers
{
    public class ReflectionHelper<T>
    {
        /// <summary>
        /// Cached per helper instance after the first match, so later calls return it without
        /// looking at the type argument again. If no property has the attribute, the field stays
        /// null and every call searches again.
        /// </summary>
        PropertyInfo _keyProperty;
        public PropertyInfo GetPrimaryKeyProperty(Type type)
        {
            if (_keyProperty == null)
            {
                // Get all the properties
                var properties = type.GetProperties();
                int propertiesNo = properties.Count();

                // Iterate through the properties and search for primary key with custom attribute.
                for (var x = 0; x < propertiesNo; x++)
                {
                    var property = properties[x];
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
            // Exact, case-sensitive match among public properties; returns null when nothing
            // matches.
            var pi = type.GetProperties().Where(p => p.Name == propertyName).FirstOrDefault();
            return pi;
        }

        public T GetMatchingListItemByPropertyAndValue(List<T> list, PropertyInfo property, object value)
        {
            T matchingItem = default(T);
            int listCount = list.Count();
            for (var i = 0; i < listCount; i++)
            {
                object tempItemValue = property.GetValue(list[i]);
                // Static object.Equals treats two nulls as equal and otherwise uses the boxed
                // value's Equals, so an int 5 property does not match a long 5 argument.
                if (Equals(tempItemValue, value))
                {
                    matchingItem = list[i];
                    break;
                }
            }

            // Returns default(T) for an empty list or when nothing matches; for a class T this is
            // null.
            return matchingItem;
        }

        public List<T> GetMatchingListItemsByPropertyAndValue(List<T> list, PropertyInfo property, object value)
        {
            List<T> matchingList = new List<T>();
            int listCount = list.Count();
            for (var i = 0; i < listCount; i++)
            {
                object tempItemValue = property.GetValue(list[i]);
                if (Equals(tempItemValue, value))
                {
                    matchingList.Add(list[i]);
                }
            }

            return matchingList;
        }
    }


}
