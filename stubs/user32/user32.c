/* Stand-in for Windows' user32.dll under Mono, built as libuser32.so beside MVP50.exe:
   only the two calls that start a window drag. The move loop itself is Windows' own, so nothing moves here. */
int ReleaseCapture(void)
{
	return 1;
}

int SendMessage(void *window, int message, int wParam, int lParam)
{
	return 0;
}
