/*
 * user32.dll のスタンドイン（Mono 用）。
 * Windows の user32.dll は Linux にないため、Program.WakeupWindow が呼ぶ 3 関数だけを持つ。
 * ウィンドウ操作はできないので何もせず FALSE を返す。App.config の dllmap で割り当てる。
 */
int SetForegroundWindow(void *hWnd) { (void)hWnd; return 0; }
int ShowWindowAsync(void *hWnd, int nCmdShow) { (void)hWnd; (void)nCmdShow; return 0; }
int IsIconic(void *hWnd) { (void)hWnd; return 0; }
