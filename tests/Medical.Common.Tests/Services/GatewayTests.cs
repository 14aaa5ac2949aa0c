/*
 * Exercises client helpers around the Hessian service gateway without a live server. The tests
 * cover a failed connection test, the message box that shows a ServiceException, reading columns
 * out of a FrontClass result, and DateTimeUtil conversions. The dialog test closes the form
 * through Dialogs.Closing and reads its controls.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using com.obvivio.emr.model.common;
using com.obvivio.his.model.dto;
using Com.Obvivio.Common.Exceptions;
using Com.Obvivio.PubSystem.Common.Sevicetransfer;
using Com.Obvivio.PubSystem.Common.Util;
using framservice;
using Xunit;

namespace Medical.Common.Tests.Services
{
    public class GatewayTests
    {
        [Fact]
        public void AfterAFailedConnectionTestDataCallsAskForAServerAddress()
        {
            // No Hessian server here: the client fails the permission call as with no server.
            Assert.ThrowsAny<Exception>(() => ServiceGetMethodInfo.ServiceHessianMethodCallForTestConnect("http://127.0.0.1:1/hessian"));

            // After the failed connection test, a data call stops before sending and reports that
            // no server address is configured.
            Exception ex = Assert.ThrowsAny<Exception>(() => GetOutPutDataFromService.GetOutPutData("HS_BACK_COMMON_00001", new Hashtable { { "zyid00", 5 } }));
            Assert.Equal("没有找到相关的服务器地址配置，请检查您的配置文件！", ex.Message);
        }

        [Fact]
        public void AServiceFailureIsShownWithItsOracleMessageShortened()
        {
            // Describe holds a prefix, an ORA code, the message text and a constraint name in
            // parentheses. Only the text between the code and the parenthesis is kept, leading
            // space included.
            ServiceException failure = new ServiceException(new OutPutData { Describe = "保存失败:ORA-00001: 违反唯一约束条件！(SD_ZY.PK)", ExceptionMsg = "at SaveZyxx" });
            string title = null, message = null;
            bool detailsShown = true;

            // Dialogs.Closing runs the show call and hands the FrmMessageBox to the callback,
            // which reads its title, message label and detail box. Its result is expected to be 1.
            int shown = Dialogs.Closing<FrmMessageBox>(() => MessageBoxX.Show(failure.ErrMsg, failure.ErrInfo, "保存病历", Medical.Common.MessageBoxIconX.Error), f =>
            {
                title = f.Text;
                message = f.Controls.Find("lblMsg", true).Single().Text;
                detailsShown = f.Controls.Find("txtInfo", true).Single().Visible;
            });

            Assert.Equal(1, shown);
            Assert.Equal("保存病历", title);
            Assert.Equal(" 违反唯一约束条件！", message);
            // The detail text box is hidden when the box opens.
            Assert.False(detailsShown);
        }

        [Fact]
        public void ServiceRowsAndPickerTextAreReadBack()
        {
            // The second row has only one value, so its XM0000 lookup falls past the row's end and
            // must give an empty string.
            FrontClass rows = new FrontClass
            {
                Enfieldname = new[] { "ZYID00", "XM0000" },
                DataList = new ArrayList { new[] { "5", "王五" }, new[] { "6" } }
            };

            Assert.Equal(new ArrayList { "王五", "" }, rows.GetArrayListByFieldName("XM0000"));
            Assert.Equal(new ArrayList { "5", "6" }, rows.GetArrayListByFieldName("ZYID00"));
            // Parses a date written with Chinese unit characters into a DateTime. dateFormatChar
            // puts dashes into an eight-digit date, and DateTimeFormat writes yyyyMMdd HH:mm:ss.
            Assert.Equal(new DateTime(2024, 5, 6, 8, 30, 0), DateTimeUtil.DateFormatToView("2024年5月6日 8时30分"));
            Assert.Equal("2024-05-06", DateTimeUtil.dateFormatChar("20240506", ""));
            Assert.Equal("20240506 15:30:00", DateTimeUtil.DateTimeFormat(new DateTime(2024, 5, 6, 15, 30, 0), ""));
            Assert.Equal(27, DateTimeUtil.GetAge(DateTime.Today.AddYears(-28).AddDays(1)));   // 28th birthday tomorrow; 28 years keep 29 February in step
        }
    }
}
