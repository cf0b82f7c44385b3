# TiVoToGo files are read through a DirectShow source (a TiVo DirectShow filter must be installed).
DirectShowSource("<%inputfile%>")
