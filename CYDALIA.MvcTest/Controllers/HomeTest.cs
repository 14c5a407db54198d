/*
 * Web test that loads the Home controller's Index action with a null INote model and checks the
 * text of the page's first title element against an expected literal.
 */
using System;
using Microsoft.Web.Testing.Light;
using UnitView;
using CYDALIA;
using CYDALIA.Abstractions;

namespace CYDALIA.MvcTest.Controllers
{
    [WebTestClass("HomeController 的 测试类")]
    public class HomeTest
    {
        [WebTestMethod("检查首页是否正常")]
        public void Index()
        {
            //ViewModel数据集
            INote viewModelData = null;

            //1 创建测试页面
            var viewData = new TestViewData<INote>() { ControllerName = "Home", ActionName = "Index", Model = viewModelData };


            // The page is built from the URL that GenerateHostUrl derives from the controller,
            // action and model settings.
            var htmlPage = new HtmlPage(TestViewData.GenerateHostUrl(viewData));
            
            Assert.AreEqual("", htmlPage.Elements.Find("title", 0).GetInnerText());
        }
    }
}
