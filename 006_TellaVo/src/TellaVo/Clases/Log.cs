/*
 * Thin static wrapper over log4net: each call looks up the logger named by tipo and writes the
 * message at one level, with or without an exception.
 */
using System;
using log4net;

namespace TellaVo.Clases
{
    public class Log
    {
        public static void Info(string tipo, string mensaje)
        {
            var _logger = LogManager.GetLogger(tipo);
            _logger.Info(mensaje);
        }

        public static void Debug(string tipo, string mensaje)
        {
            var _logger = LogManager.GetLogger(tipo);
            _logger.Debug(mensaje);
        }

        public static void Error(string tipo, string mensaje, Exception ex)
        {
            var _logger = LogManager.GetLogger(tipo);
            _logger.Error(mensaje, ex);
        }

        public static void Error(string tipo, string mensaje)
        {
            var _logger = LogManager.GetLogger(tipo);
            _logger.Error(mensaje);
        }
    }
}
