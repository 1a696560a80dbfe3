/*
 * Pairs a ModalResult with an optional data object; OK and Cancel are shared instances without
 * data, and Ok builds one that carries data.
 */
namespace Callisto.AspNetCore.Components.Blazor;

public class ModalResponse
{
    public ModalResponse(ModalResult result, object data = default)
    {
        Result = result;
        Data = data;
    }

    public object Data { get; private set; }

    public ModalResult Result { get; private set; }

    public static readonly ModalResponse OK = new ModalResponse(ModalResult.OK);

    public static readonly ModalResponse Cancel = new ModalResponse(ModalResult.Cancel);

    /// <summary>
    /// Unlike the shared OK field, this returns a new instance on every call.
    /// </summary>
    public static ModalResponse Ok(object data) => new ModalResponse(ModalResult.OK, data);
}
