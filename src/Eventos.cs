using System.Runtime.InteropServices;

namespace CysaDex
{
    /// <summary>
    /// Interfaces de eventos COM (ComSourceInterfaces) das classes de serviço; não têm eventos.
    /// </summary>
    [Guid("3C1B7E52-4B0A-4D1E-9A57-6E2F4A9C1D01")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface cDecContabSubmit_Events
    {
    }

    [Guid("3C1B7E52-4B0A-4D1E-9A57-6E2F4A9C1D02")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface icObrigAcessorias_Events
    {
    }

    [Guid("3C1B7E52-4B0A-4D1E-9A57-6E2F4A9C1D03")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iCTaxFreeEvents
    {
    }
}
