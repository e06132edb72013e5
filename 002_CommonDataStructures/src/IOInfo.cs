/*
 * Names the experiment and the type of an I/O operation.
 */
using System;


namespace CommonDataStructures
{
    public struct IOInfo
    {
        public string ExperimentName;
        public string Type;
    }
}
