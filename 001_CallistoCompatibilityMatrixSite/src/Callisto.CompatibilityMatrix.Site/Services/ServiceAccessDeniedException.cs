/*
 * Exception whose parameterless constructor always sets one fixed access-denied message.
 */
namespace Callisto.CompatibilityMatrix.Site.Services;

public class ServiceAccessDeniedException : Exception
{
    public ServiceAccessDeniedException()
        : base("You do not have access to this resource.")
    {
    }
}
