# Stand-in for step 35 of the product's Perl site builder: the tax and delivery settings the cart reads
# (DT_TAX, DT_CARRIAGE_TYPE, in cgi-bin/data).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

dump_tables(qw(DT_TAX DT_CARRIAGE_TYPE));
