/*
 * A textarea-based string input that takes part in form binding through InputBase. Edits flow
 * through CurrentValueAsString, which parses the text and updates the bound value. SetContent lets
 * code outside the component replace the text and forces a re-render.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.AspNetCore.Components.Blazor.Forms;

public class InputRichText : InputBase<string>
{
    [Parameter]
    public bool IsReadOnly { get; set; }

    public Task SetContent(string content)
    {
        // Assigning CurrentValueAsString runs TryParseValueFromString and updates the bound Value.
        // StateHasChanged then makes the textarea show the new text.
        CurrentValueAsString = content;
        StateHasChanged();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Every string, including null, is accepted unchanged, so this input never produces a parse
    /// validation error.
    /// </summary>
    protected override bool TryParseValueFromString(string value, out string result, [NotNullWhen(false)] out string validationErrorMessage)
    {
        result = value;
        validationErrorMessage = null;
        return true;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "textarea");
        builder.AddMultipleAttributes(1, AdditionalAttributes);
        builder.AddAttribute(2, "class", "form-control " + CssClass);
        builder.AddAttribute(3, "rows", "5");
        builder.AddAttribute(4, "readonly", IsReadOnly);
        builder.AddAttribute(5, "value", CurrentValueAsString);
        // The binder fires on change, which for a textarea means when it loses focus, not on each
        // keystroke.
        builder.AddAttribute(6, "onchange", EventCallback.Factory.CreateBinder<string>(this, value => CurrentValueAsString = value, CurrentValueAsString));
        builder.CloseElement();
    }
}
