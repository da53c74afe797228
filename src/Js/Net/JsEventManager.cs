/*
 * Tracks outstanding server requests by id and turns responses into queued handler calls.
 * AddCallBack records each id's route and request message. InvokeCallBack looks these up, attaches
 * the request to the response and queues a pooled EventCacheObj for the handler registered under
 * that route. ZUpdate runs once the constructor registers with AllUpdate; it drains that queue in
 * order and, for response-type messages, also dispatches MESSAGE_RESPONSE and
 * MSG_REQUEST_END_UNIT. After a reconnect, ResendErrorMsg resends one pending request per route,
 * and messages stored through AddWaitMsg are sent only once every resent route has been answered.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Js.Net
{
	public class JsEventManager:IZUpdate 
	{
		/// <summary>
		/// Request id to route for requests still awaiting a response; an id missing here makes
		/// InvokeCallBack drop the response.
		/// </summary>
		private Dictionary<uint,string> callBackMap;
		/// <summary>
		/// Request id to the original request, handed to the handler as data.self.
		/// </summary>
		private Dictionary<uint,Message> requestMsgMap;
        private Dictionary<string, Action<ServerMessage>> eventMap;
		private List<EventCacheObj> callBackList;
		/// <summary>
		/// One event object reused for every MESSAGE_RESPONSE dispatch; arg and arg1 are
		/// overwritten each time.
		/// </summary>
		private CEvent.ZEvent e = new CEvent.ZEvent("MESSAGE_RESPONSE");
		private ObjPool pool;
        /// <summary>
        /// 是否成功的发送了所有错误消息
        /// </summary>
        public bool IsResendErrosMsgSuccess = true;
        /// <summary>
        /// 等待发送的链接失败消息，在消息池清理完成后发送
        /// </summary>
        private Dictionary<string, Message> waitMsgs = new Dictionary<string, Message>();
        /// <summary>
        /// 没有全部返回的错误消息列表
        /// </summary>
        private List<string> errorMsgNames = new List<string>(); 
        public JsEventManager()
        {
			callBackMap = new Dictionary<uint,string>();
			requestMsgMap = new Dictionary<uint, Message>();
			eventMap = new Dictionary<string, Action<ServerMessage>>();
			callBackList = new List<EventCacheObj>();
			pool = new ObjPool(50);
			// Registration lasts until Dispose removes it.
			AllUpdate.AddUpdate (this);
		}	
		
		public void AddCallBack(uint id,string eventName,Message msg)
        {
            // Id 0 or a null route is not tracked, but the log line below still runs.
            if (id > 0 && eventName != null)
            {
                // Reusing an id replaces the old entry instead of letting Dictionary.Add throw on
                // a duplicate key.
                if (callBackMap.ContainsKey(id))
                {
                    callBackMap.Remove(id);
                }
                if (requestMsgMap.ContainsKey(id))
                {
                    requestMsgMap.Remove(id);
                }
                callBackMap.Add(id, eventName);
                requestMsgMap.Add(id, msg);
            }
			EDebug.Log("添加消息=======" + callBackMap.Count + "        ");
        }
        /// <summary>
        /// 添加等待消息（在消息池清理完后发送）
        /// </summary>
        /// <param name="route">协议名称</param>
        /// <param name="msg">消息对象</param>
        public void AddWaitMsg(string route,Message msg)
        {
            // Only the first message per route is kept; later ones for the same route are dropped
            // until DoWaitMsg clears the map.
            if (!waitMsgs.ContainsKey(route))
            {
                waitMsgs.Add(route, msg);
            }
        }
        /// <summary>
        /// 执行缓存的信息发送（在成功清理之前的所有错误消息之后）
        /// </summary>
        private void DoWaitMsg()
        {
            EDebug.Log("执行等待消息");
            // Resetting the flag here means InvokeCallBack does no further error bookkeeping, so
            // this runs once per resend round.
            IsResendErrosMsgSuccess = true;
            List<string> wml = new List<string>(waitMsgs.Keys);
            for (int i = 0; i < wml.Count; i++)
            {
                JsClient.instance.Request(wml[i], waitMsgs[wml[i]]);
            }
            waitMsgs.Clear();
        }
        /// <summary>
        /// 重发失败的消息（发送成功一条消息，就会删除一条，只要有错误消息，就必须再次发送。其他消息不用管别的消息情况，直接发送。）
        /// </summary>
        public void ResendErrorMsg()
        {
            EDebug.Log("发送失败=======" + callBackMap.Count + "        ");
            List<uint> cbm = new List<uint>(callBackMap.Keys);
            errorMsgNames = new List<string>();
            // With nothing pending the flag stays true, and DoWaitMsg is reached only through
            // InvokeCallBack while the flag is false.
            IsResendErrosMsgSuccess = cbm.Count > 0 ? false : true;
            // One request per route is resent. With keys [3,5,7] and routes [x,y,x], id 7 (x) and
            // id 5 (y) are resent and removed, while id 3 stays pending because x is already
            // listed.
            for (int i = cbm.Count - 1; i >= 0; i--)
            {
                string route = callBackMap[cbm[i]];
                if (!errorMsgNames.Contains(route))
                {
                    Message m = requestMsgMap[cbm[i]];
                    callBackMap.Remove(cbm[i]);
                    requestMsgMap.Remove(cbm[i]);
                    EDebug.Log("执行重连发送失败消息:" + route);
                    JsClient.instance.DoRequest(route, m);
                    errorMsgNames.Add(route);
                }
            }
        }
        /// <summary>
        /// 发送等待的消息（必须要在所有错误消息全部返回之后）
        /// </summary>
        /// <param name="id">消息唯一标识ID</param>
        /// <param name="data">反馈数据</param>
		public void InvokeCallBack(uint id, ServerMessage data)
        {
            Message m = null;
            // The stored request is discarded even when the id has no route, so both maps lose the
            // id.
            if (requestMsgMap.TryGetValue(id, out m))
            {
                requestMsgMap.Remove(id);
            }
            if (!callBackMap.ContainsKey(id))
            {
                return;
            }
            // During a resend round, each response for a resent route ticks that route off. Once
            // none are left, the waiting messages go out before this response's handler is queued.
            if (!IsResendErrosMsgSuccess)
            {
                if (errorMsgNames.Contains(callBackMap[id]))
                {
                    errorMsgNames.Remove(callBackMap[id]);
                } 
                if (errorMsgNames.Count == 0)
                {
                    DoWaitMsg();
                }
            }
            // This is null when no request was stored for the id.
            data.self = m;
			InvokeOnEvent(callBackMap[id], data);
			callBackMap.Remove(id);
			EDebug.Log("剩下消息  =======" + callBackMap.Count + "        ");
        }
		
		public void AddOnEvent(string eventName,Action<ServerMessage> callback)
        {
			// Only one handler per route; a later registration replaces the earlier one.
			if (eventMap.ContainsKey(eventName)) {
				eventMap[eventName] = callback;
			} else {
				eventMap.Add(eventName, callback);
			}			
		}

		public string GetRoute(uint id)
		{
			if (callBackMap.ContainsKey(id)) {
				return callBackMap[id];
			}
			// The string "0" is returned for ids that are not pending.
			return "0";
		}

		public void RemoveOnEvent(string eventName)
        {
			eventMap.Remove(eventName);			
		}

		public void InvokeOnEvent(string route, ServerMessage msg)
        {
            // With no handler, nothing is queued or counted, so no response events fire for this
            // message.
            if (!eventMap.ContainsKey(route)) {
				return;
			}

			EventCacheObj cacheObj = pool.PopObj();
			cacheObj.msg = msg;
			cacheObj.fun = eventMap[route];
			cacheObj.id = route;
			// The per-route count lets EventCacheObj.Invoke mark the last queued message for the
			// route.
			EventCacheObj.AddMsgCount(route);

			callBackList.Add(cacheObj);

			
		}

		public void Logout()
		{
			callBackMap.Clear();
			callBackList.Clear();
			requestMsgMap.Clear();
			// Handlers in eventMap survive a logout; only Dispose clears them.
			EventCacheObj.msgCountDic.Clear();
		}

		public void Dispose()
		{
			AllUpdate.RemoveUpdate (this);
			callBackMap.Clear();
			eventMap.Clear();
			callBackList.Clear();
			requestMsgMap.Clear();
		}

		public void ZUpdate()
		{	
					
			lock(callBackList) {

				JSUtil.JSBeginSample("JS EventMgr.ZUpdate()");

				// Count is rechecked on every pass, so messages that handlers queue during this
				// loop are processed in the same update.
				while (callBackList.Count > 0) {
				
					EventCacheObj vo = callBackList[0];
					callBackList.RemoveAt(0);
				

					vo.Invoke();


					// The events are raised only after the handler has run.
					if (vo.msg.type == ServerMsgType.MSG_RESPONSE) {

						//强制关卡不触发
						if (vo.id == "10023" && vo.msg.hasMsgbody == false) {
							EDebug.Log("强制退出关卡引导不触发");
						} else {
							e.arg = vo.id;
							e.arg1 = vo.msg.code;
							CEvent.ZEventCenter.DispatchEvent (e);
						}

						CEvent.ZEventCenter.DispatchEvent (new CEvent.ZEvent("MSG_REQUEST_END_UNIT",vo.id));
					}

					// PushObj clears vo's fields, so vo must not be used after this line.
					pool.PushObj(vo);
				}

				JSUtil.JSEndSample();

			}	

			
		}
	}
}
