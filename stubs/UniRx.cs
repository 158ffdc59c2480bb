// Stand-in for UniRx, which no registry serves: System.Reactive does its subjects and operators.
global using System.Reactive.Linq;
global using System.Reactive.Subjects;
namespace UniRx;

public static class DisposableExtensions
{
    // UniRx ties it to the component's life; the stand-in engine destroys nothing.
    public static IDisposable AddTo(this IDisposable disposable, UnityEngine.Component component) => disposable;
}
