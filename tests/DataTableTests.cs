using UnityEngine;
using Xunit;

public class DataTableTests
{
    static void WriteTranslate()
    {
        translate.tb tb = new translate.tb();
        tb.xls.Add(new translate.xls_item { ChineseSimplified = "确定", English = "OK", German = "Bestätigen" });
        tb.xls.Add(new translate.xls_item { ChineseSimplified = "取消", English = "Cancel" });
        GameHost.Table("translate", tb);
    }

    // Job: DataManager reads protobuf table files from the writable folder into its tables, as Initialize does.
    [Fact]
    public void TranslateAndNoticeTablesAreLoaded()
    {
        GameHost.Start();
        WriteTranslate();
        notice.tb notices = new notice.tb();
        for (int i = 0; i < 28; i++)
            notices.loading_notice.Add(new notice.loading_notice_item { desc = "tip" + i, type = (uint)(i % 2) });
        GameHost.Table("notice", notices);

        DataManager.Instance.LoadTranslate();
        DataManager.Instance.LoadLoadingNotice();

        Assert.Equal(2, DataManager.xls_translate.Count);
        Assert.Equal("Cancel", DataManager.xls_translate["取消"].English);
        Assert.Equal(28, DataManager.loading_notice_base.Count);
        Assert.Equal("tip27", DataManager.loading_notice_base[27].desc);
        Assert.Equal(1u, DataManager.loading_notice_base[3].type);
    }

    // LanguageManager takes the system language at start and translates through the table's column for
    // it; text with no row, or an empty column, comes back as given.
    [Fact]
    public void LanguageManagerTranslatesForTheCurrentLanguage()
    {
        Application.systemLanguage = SystemLanguage.German;
        try { GameHost.Start(); }
        finally { Application.systemLanguage = SystemLanguage.English; }
        WriteTranslate();
        DataManager.Instance.LoadTranslate();

        Assert.Equal("Bestätigen", LanguageManager.Translate("确定"));
        Assert.Equal("取消", LanguageManager.TranslateString("取消"));
        Assert.Equal("未知", LanguageManager.TranslateString("未知"));
        LanguageManager.CurrentLanguage = SystemLanguage.English;
        Assert.Equal("Cancel", LanguageManager.TranslateString("取消"));
    }
}
