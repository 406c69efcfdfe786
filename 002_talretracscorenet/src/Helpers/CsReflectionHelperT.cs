/*
 * Reflection helpers for one type parameter. They find the property marked with
 * CsPrimaryKeyAttribute, look up properties by name, and search a list for the first item, or all
 * items, whose property value equals a given object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Helpers;

public class CsReflectionHelperT<T>
{
    private Type Type { get; } = typeof(T);

    private PropertyInfo _KeyProperty;

    /// <summary>
    ///     Returns null if no CsPrimaryKeyAttribute is defined
    /// </summary>
    public PropertyInfo GetPrimaryKeyProperty()
    {
        // The result is cached only once found. When no property carries the attribute, the field
        // stays null and the scan repeats on every call. If several properties carry it, the first
        // one in GetProperties order is used.
        if (_KeyProperty == null)
        {
            var properties = Type.GetProperties();

            var count = properties.Count();

            for (var i = 0; i < count; i++)
            {
                var property = properties[i];

                var isDefinedPrimaryKey = property.IsDefined(typeof(CsPrimaryKeyAttribute));

                if (isDefinedPrimaryKey)
                {
                    _KeyProperty = property;
                    break;
                }
            }
        }

        return _KeyProperty;
    }

    public PropertyInfo GetPropertyByName(string propertyName)
    {
        // Only public properties are searched, and names are compared case-sensitively. Returns
        // null when nothing matches.
        PropertyInfo propertyInfo = Type.GetProperties().Where(p => p.Name == propertyName).FirstOrDefault();

        return propertyInfo;
    }

    public object GetPropertyValue(string propertyName, object obj)
    {
        var propertyInfo = GetPropertyByName(propertyName);

        // An unknown name gives a null PropertyInfo, so this call then throws
        // NullReferenceException.
        var value = propertyInfo.GetValue(obj);

        return value;
    }

    public T GetMatchingListItemByPropertyAndValue(List<T> list,
        PropertyInfo property, object value)
    {
        // default(T) doubles as the "not found" result. For a value type, a missing match cannot
        // be told apart from a matching item that equals default.
        var result = default(T);

        var count = list.Count();

        for (var i = 0; i < count; i++)
            if (Equals(property.GetValue(list[i]), value))
            {
                result = list[i];
                break;
            }

        return result;
    }

    public List<T> GetMatchingListItemsByPropertyAndValue(List<T> list, PropertyInfo property,
        object value)
    {
        var result = new List<T>();

        var count = list.Count();

        for (var i = 0; i < count; i++)
            if (Equals(property.GetValue(list[i]), value))
                result.Add(list[i]);

        return result;
    }
}
