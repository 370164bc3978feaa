/*
 * Wraps a result of type T together with an error list that starts empty and a status that only
 * the class can set.
 */
using System;
using System.Collections.Generic;

namespace JALDATIX.SCP.Controller
{
    public class ResultObject<T>
    {
        public ResultObject() 
        {
            ErrorList = new List<Exception>();
        }
        public T Result { get; set; }
        public List<Exception> ErrorList { get; set; }
        public ReturnStatus State { get; private set; }

    }
}
