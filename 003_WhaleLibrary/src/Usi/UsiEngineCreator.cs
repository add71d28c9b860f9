/*
 * Maps the engine type stored in a UsiEngineData to a concrete UsiEngine instance.
 */
using System;
namespace WhaleLibrary.Usi
{
    public static class UsiEngineCreator
    {
        public static UsiEngine Create(UsiEngineData engineData)
        {
            if (engineData == null)
            {
                throw new ArgumentNullException("engineData");
            }

            if (engineData.EngineType == UsiEngineType.Null)
            {
                return new Engine.UsiNullEngine();
            }
            else if (engineData.EngineType == UsiEngineType.Player)
            {
                return new Engine.UsiPlayerEngine(engineData);
            }
            else
            {
                // Any type other than Null or Player, Computer included, falls through to a
                // computer engine built from the data.
                return new Engine.UsiComputerEngine(engineData);
            }
        }
    }
}
