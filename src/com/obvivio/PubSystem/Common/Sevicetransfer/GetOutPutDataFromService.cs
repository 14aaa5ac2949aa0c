/*
 * Calls remote service functions through framservice.ServiceGetMethodInfo.ServiceHessianMethodCall
 * and unpacks the OutPutData reply. A function id and a Hashtable of named arguments are packed
 * into a PfInputData, whose InputData holds each entry under its key's string form. GetOutPutData
 * is the shared packing step for the object-based helpers, which send one argument keyed by its
 * runtime type name; getObjectFromCall and getTableFromCall repeat that packing inline. Results
 * are read from OutPutData.BeanMap by key, or from its Describe text in the update helpers, and a
 * null reply gives null or an empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.obvivio.emr.model.common;

namespace Com.Obvivio.PubSystem.Common.Sevicetransfer
{
    /// <summary>
    /// InputData格式转换
    /// </summary>
    public class GetOutPutDataFromService
    {

        /// <summary>
        /// Returns the reply exactly as received, which may be null; callers check it before
        /// reading BeanMap or Describe.
        /// </summary>
        public static OutPutData GetOutPutData(string functionId, Hashtable paramsHt)
        {
            OutPutData outPutData = null;
            PfInputData pfInputData = new PfInputData();
            pfInputData.FunctionId = functionId;
            InputData inputData = new InputData();
            // A null paramsHt still sends the call, with an empty InputData.
            if (paramsHt != null)
            {
                foreach (DictionaryEntry de in paramsHt)
                {
                    // Keys are converted with ToString, so non-string keys arrive under their text
                    // form; values are passed on as they are, including null.
                    inputData.set(de.Key.ToString(), de.Value);
                }
            }
            pfInputData.setInputData(inputData);
            outPutData = framservice.ServiceGetMethodInfo.ServiceHessianMethodCall(pfInputData);
            return outPutData;

        }


        /// <summary>
        /// 根据方法名和输入条件获取output的数据
        /// functionId : 方法调用名
        /// paramsHt：输入参数
        /// </summary>
        /// <param name="functionId"></param>
        /// <param name="paramsHt"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static object getObjectFromCall(string functionId, Hashtable paramsHt, string key)
        {
            object obj = null;
            OutPutData outPutData = null;
            PfInputData pfInputData = new PfInputData();
            InputData inputData = new InputData();
            pfInputData.FunctionId = functionId;
            if (paramsHt != null)
            {
                foreach (DictionaryEntry de in paramsHt)
                {
                    inputData.set(de.Key.ToString(), de.Value);
                }
            }
            pfInputData.setInputData(inputData);
            outPutData = framservice.ServiceGetMethodInfo.ServiceHessianMethodCall(pfInputData);
            // A missing reply and a missing BeanMap both give null, so the caller cannot tell
            // these cases apart from the result.
            if (outPutData == null)
            {
                return null;
            }
            if (outPutData.BeanMap != null)
            {
                obj = outPutData.BeanMap[key];
            }
            return obj;

        }
        /// <summary>
        /// 通过服务获取Table
        /// </summary>
        /// <param name="functionId"></param>
        /// <param name="paramsHt"></param>
        /// <returns></returns>
        public static Hashtable getTableFromCall(string functionId, Hashtable paramsHt)
        {
            Hashtable obj = null;
            OutPutData outPutData = null;
            PfInputData pfInputData = new PfInputData();
            InputData inputData = new InputData();
            pfInputData.FunctionId = functionId;
            if (paramsHt != null)
            {
                foreach (DictionaryEntry de in paramsHt)
                {
                    inputData.set(de.Key.ToString(), de.Value);
                }
            }
            pfInputData.setInputData(inputData);
            outPutData = framservice.ServiceGetMethodInfo.ServiceHessianMethodCall(pfInputData);
            if (outPutData == null)
            {
                return null;
            }
            // The whole BeanMap is returned, and it may itself be null; the caller reads entries
            // from it by key.
            obj = outPutData.BeanMap;
            return obj;

        }

        /// <summary>
        /// 获取入参对象名相同的数据
        /// </summary>
        /// <param name="functionId"></param>
        /// <param name="searchObject"></param>
        /// <returns></returns>
        public static object GetSelectObject(string functionId, Object searchObject)
        {
            // The argument is keyed by its short type name, without namespace, and the reply is
            // read back under that same name; an instance of a class Foo, for example, is sent and
            // read as "Foo". searchObject must be non-null because GetType is called on it.
            string searchObjectName = searchObject.GetType().Name;
            Hashtable hsInputData = new Hashtable();
            hsInputData.Add(searchObjectName, searchObject);
            OutPutData outputData = GetOutPutData(functionId, hsInputData);
            Object outObject = null;
            if (outputData != null && outputData.BeanMap != null)
            {
                // BeanMap is null-checked here, as in getObjectFromCall.
                outObject = outputData.BeanMap[searchObjectName];
            }
            return outObject;

        }

        /// <summary>
        /// 获取入参对象名相同的数据
        /// </summary>
        /// <param name="functionId"></param>
        /// <param name="searchObject"></param>
        /// <param name="outObjectName"></param>
        /// <returns></returns>
        public static object GetSelectObject(string functionId, Object searchObject, string outObjectName)
        {
            // Sends the argument under its type name, as the overload above does, but reads the
            // reply under outObjectName, so the result can sit under a different key than the
            // argument.
            string searchObjectName = searchObject.GetType().Name;
            Hashtable hsInputData = new Hashtable();
            hsInputData.Add(searchObjectName, searchObject);
            OutPutData outputData = GetOutPutData(functionId, hsInputData);
            Object outObject = null;
            if (outputData != null && outputData.BeanMap != null)
            {
                outObject = outputData.BeanMap[outObjectName];
            }
            return outObject;

        }



        /// <summary>
        /// 根据入参更新插入删除数据
        /// </summary>
        /// <param name="functionId"></param>
        /// <param name="searchObject"></param>
        /// <returns></returns>
        public static string UpdateDelByObjectReturnDescribe(string functionId, Object searchObject)
        {
            // Returns the reply's Describe text, or an empty string when there is no reply; a null
            // Describe is returned as null.
            string strResult = "";
            string searchObjectName = searchObject.GetType().Name;
            Hashtable hsInputData = new Hashtable();
            hsInputData.Add(searchObjectName, searchObject);
            OutPutData outputData = GetOutPutData(functionId, hsInputData);
            if (outputData != null)
            {
                strResult =  outputData.Describe;
            }
            return strResult;

        }

        /// <summary>
        /// 根据入参更新插入删除数据
        /// </summary>
        /// <param name="functionId"></param>
        /// <param name="searchObject"></param>
        /// <param name="searchObjectName"></param>
        /// <returns></returns>
        public static string UpdateDelByObjectReturnDescribe(string functionId, Object searchObject, String searchObjectName)
        {
            // Same as the overload above, except that the caller names the key. Because GetType is
            // never called, searchObject may be null here.
            string strResult = "";
            Hashtable hsInputData = new Hashtable();
            hsInputData.Add(searchObjectName, searchObject);
            OutPutData outputData = GetOutPutData(functionId, hsInputData);
            if (outputData != null)
            {
                strResult = outputData.Describe;
            }
            return strResult;

        }
        /// <summary>
        /// 根据出入参获取集合
        /// </summary>
        /// <param name="functionId"></param>
        /// <param name="searchObject"></param>
        /// <returns></returns>
        private static List<Object> GetSelectList(string functionId, Object searchObject)
        {
            // Returns null unless the reply holds an ArrayList under the argument's type name.
            List<Object> lst = null;
            string searchObjectName = searchObject.GetType().Name;
            Hashtable hsInputData = new Hashtable();
            hsInputData.Add(searchObjectName, searchObject);
            OutPutData outputData = GetOutPutData(functionId, hsInputData);
            Object outObject = null;
            if (outputData != null && outputData.BeanMap != null)
            {
                outObject = outputData.BeanMap[searchObjectName];
                if (outObject is ArrayList)
                {
                    lst = new List<object>();
                    // ArrayList.ToArray(Type) throws InvalidCastException if any element is not of
                    // the argument's type.
                    Array array = ((ArrayList)outObject).ToArray(searchObject.GetType());
                }
            }
            return lst;
        }
    }
}
