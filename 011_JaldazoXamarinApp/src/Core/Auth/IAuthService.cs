/*
 * Authentication contract with automatic login, which can be cancelled and reports success as a
 * bool, plus login, logout and registration, which complete with VoidType instead of a value.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.XamarinApp.Utils;
using System.Threading;
using System.Threading.Tasks;

namespace Jaldazo.XamarinApp.Core.Auth
{
    public interface IAuthService
    {
        Task<bool> AutoLogin(CancellationToken cancellationToken);
        Task<VoidType> Login(ApiLogin model);
        Task<VoidType> Logout();
        Task<VoidType> Register(RegisterUserViewModel input);
    }
}
