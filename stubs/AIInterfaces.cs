// Stand-in for the outside assembly that holds Enterprise.AI.Interfaces: only the types this
// library names.
namespace Enterprise.AI.Interfaces
{
    public interface IInfrastructureFacade
    {
    }

    public class ProxySettings
    {
    }
}
