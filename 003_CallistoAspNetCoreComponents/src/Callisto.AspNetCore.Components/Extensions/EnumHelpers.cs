/*
 * Builds select options from an enum's members. Each option's value is the member name. Its text
 * is the Description attribute if present, else the name. An option is selected when its name
 * equals the selected value's ToString.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using Callisto.AspNetCore.Components.ViewModels;

namespace Callisto.AspNetCore.Components;

public static class EnumHelpers
{
    public static IEnumerable<SelectOptionViewModel> ToSelectOptions<T>(T? selectedItem = null)
        where T : struct, Enum
    {
        var items = new List<SelectOptionViewModel>();

        // An enum's public static fields are exactly its named members, in declaration order.
        var fields = typeof(T).GetFields(BindingFlags.Static | BindingFlags.Public);
        foreach (var field in fields)
        {
            var description = field.GetCustomAttribute<DescriptionAttribute>();
            items.Add(new SelectOptionViewModel
            {
                Text = description?.Description ?? field.Name,
                Value = field.Name,
                IsSelected = field.Name == selectedItem?.ToString()
            });
        }

        return new ReadOnlyCollection<SelectOptionViewModel>(items);
    }
}
