// Stand-in for the outside assembly that holds Enterprise.Common.Interop.Interfaces: the updater
// facade's interface, which this library implements.
namespace Enterprise.Common.Interop.Interfaces
{
    public interface IUpdaterFacade
    {
    }
}
