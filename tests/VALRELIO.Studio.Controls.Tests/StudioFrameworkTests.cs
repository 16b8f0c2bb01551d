using VALRELIO.Studio.Extensibility.Service;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class StudioFrameworkTests
    {
        interface IGreeter { string Greet(); }
        interface INotRegistered { }
        class Greeter : IGreeter { public string Text; public string Greet() { return Text; } }

        [Fact]
        public void ServiceManagerHandsOutRegisteredServices()
        {
            Assert.Null(StudioServiceManager.GetService<INotRegistered>());
            Assert.Empty(StudioServiceManager.GetServices<INotRegistered>());
            var a = new Greeter { Text = "a" };
            var b = new Greeter { Text = "b" };
            StudioServiceManager.RegisterService<IGreeter>(a);
            StudioServiceManager.RegisterService<IGreeter>(b);
            Assert.Equal("b", StudioServiceManager.GetService<IGreeter>().Greet());
            Assert.Equal(new IGreeter[] { a, b }, StudioServiceManager.GetServices<IGreeter>());
        }
    }
}
