// Starts the program by passing the command-line arguments straight to CertUtil.main.
com.renlevel.security.CertUtil.main(args);
