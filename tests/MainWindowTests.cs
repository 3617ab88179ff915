namespace EMLConverterWizard.Tests
{
	using Xunit;

	public class MainWindowTests
	{
		[Fact]
		public void StartsAsTrialWithRegisterAndBuyShown()
		{
			using(MainWindow window = new MainWindow())
			{
				Assert.True(window.ca3a4552966fd93c4824bd9440d99de42);
				Assert.True(window.menuRegister.Visible);
				Assert.True(window.menuBuy.Visible);
			}
		}
	}
}
