using System;
using System.Configuration;
using Xunit;
public class SmokeTest
{
    [Fact]
    public void Config()
    {
        Console.WriteLine("DB=" + ConfigurationManager.AppSettings["DataBase"] + " base=" + AppDomain.CurrentDomain.BaseDirectory + " cfg=" + AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        Assert.Equal("OutStorageTest.db", ConfigurationManager.AppSettings["DataBase"]);
    }
}
