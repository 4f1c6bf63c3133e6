/*
 * Runs the data layer's SQL on the configured PostgreSQL database. Values go in as parameters
 * @p0, @p1, ... in the order given.
 */
using System;
using System.Collections.Generic;
using Npgsql;

namespace MSWData
{
    internal static class Baza
    {
        /// <summary>
        /// Opens its own connection, maps each row with red while the reader is on it, and disposes
        /// reader, command and connection before returning; an empty result gives an empty list.
        /// </summary>
        public static List<T> Citaj<T>(string sql, Func<NpgsqlDataReader, T> red, params object[] parametri)
        {
            List<T> lista = new List<T>();
            using (NpgsqlConnection con = Otvori())
            using (NpgsqlCommand cmd = Komanda(con, sql, parametri))
            using (NpgsqlDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                    lista.Add(red(r));
            }
            return lista;
        }

        public static int Izvrsi(string sql, params object[] parametri)
        {
            using (NpgsqlConnection con = Otvori())
            using (NpgsqlCommand cmd = Komanda(con, sql, parametri))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The cast unboxes, so T must be exactly the CLR type of the first column's value: a
        /// smallint needs short and count(*) needs long.
        /// </summary>
        public static T Skalar<T>(string sql, params object[] parametri)
        {
            using (NpgsqlConnection con = Otvori())
            using (NpgsqlCommand cmd = Komanda(con, sql, parametri))
                return (T)cmd.ExecuteScalar();
        }

        /// <summary>A column's value, or the type's default where it is NULL.</summary>
        public static T V<T>(this NpgsqlDataReader r, string kolona)
        {
            object v = r[kolona];
            // The cast unboxes too, so T must match the column's type or be its nullable form,
            // which turns NULL into null.
            return v is DBNull ? default(T) : (T)v;
        }

        private static NpgsqlConnection Otvori()
        {
            NpgsqlConnection con = new NpgsqlConnection(Preferences.ConnectionString);
            con.Open();
            return con;
        }

        private static NpgsqlCommand Komanda(NpgsqlConnection con, string sql, object[] parametri)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, con);
            for (int i = 0; i < parametri.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, parametri[i] ?? DBNull.Value);
            return cmd;
        }
    }
}
