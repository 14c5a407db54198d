/*
 * Web test that renders the Home controller's Index action with a freshly constructed
 * EventIndexViewModel and checks that the first title element holds a fixed site title.
 */
using Microsoft.Web.Testing.Light;
using UnitView;
using CYDALIA;
using CYDALIA.ViewModel;

namespace CYDALIA.MvcTest
{
    [WebTestClass("标题测试")]
    public class Event
    {
        /// <summary>
        /// Despite the class name, this targets Home/Index, the same action HomeTest.Index loads,
        /// but with a non-null model.
        /// </summary>
        [WebTestMethod("首页测试")]
        public void Index() {
            //ViewModel数据集
            EventIndexViewModel viewModelData = new EventIndexViewModel();
            //1 创建测试页面
            var viewData = new TestViewData<EventIndexViewModel>()
            {
                ControllerName = "Home",
                ActionName = "Index",
                Model = viewModelData
            };

            var htmlPage = new HtmlPage(TestViewData.GenerateHostUrl(viewData));

            // The test fails if that first title's inner text differs from the expected string.
            Assert.AreEqual("Sunvale旅游搜索 - 首页", htmlPage.Elements.Find("title", 0).GetInnerText());
        }
    }
}
