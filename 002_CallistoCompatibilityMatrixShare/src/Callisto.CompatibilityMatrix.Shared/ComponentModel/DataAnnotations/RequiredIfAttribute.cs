/*
 * Makes a property required only when another property on the same object currently holds one of
 * the listed values; otherwise the value passes whatever it is.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.ComponentModel.DataAnnotations;

public class RequiredIfAttribute : RequiredAttribute
{
    private readonly string propertyName;
    private readonly object[] desiredValues;

    public RequiredIfAttribute(string propertyName, params object[] desiredValues)
    {
        this.propertyName = propertyName;
        this.desiredValues = desiredValues;
    }

    protected override ValidationResult IsValid(object value, ValidationContext context)
    {
        var instance = context.ObjectInstance;
        var type = instance.GetType();
        var propertyToCheck = type.GetProperty(propertyName).GetValue(instance, null);
        // Matching uses Equals, so a boxed enum or number matches an equal listed value, and an
        // empty list never requires anything.
        if (desiredValues.Contains(propertyToCheck))
        {
            return base.IsValid(value, context);
        }
        return ValidationResult.Success;
    }
}
