using UnityEngine;

namespace ByteDance.Union
{
    public sealed class AdDislike
    {
        private readonly AndroidJavaObject ad;

        internal AdDislike(AndroidJavaObject ad)
        {
            this.ad = ad;
        }

        /// <summary>
        /// Show dislike dialog window. Display the window in time when the user clicks the close button in response to showing reasons for not being interested.
        /// 展示dislike弹窗，建议在点击广告区域的不喜欢按钮时，立即展示弹窗
        /// </summary>
        public void ShowDislikeDialog()
        {
            ad.Call("showDislikeDialog");
        }

        /// <summary>
        /// Sets the status callback when the user is not interested in the selected window.
        /// 设置不喜欢弹窗的状态回调 建议在调用ShowDislikeDialog方法之后设置DislikeInteractionListener的所有回调函数
        /// </summary>
        /// <param name="listener">不喜欢弹窗状态回调</param>
        public void SetDislikeInteractionCallback(IDislikeInteractionListener listener)
        {
            var adapter = new DislikeInteractionCallback(listener);
            ad.Call("setDislikeInteractionCallback", adapter);
        }
    }
}
