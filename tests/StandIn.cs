/*
 * Gives each test a context on its own fresh in-memory database built from db/CarServer.sql.
 */
using System;
using System.IO;
using FendaNo;
using SqlServer;

static class StandIn
{
    public static FendaNoContext NewContext()
    {
        return new FendaNoContext(new StandInConnection(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "CarServer.sql")));
    }
}
